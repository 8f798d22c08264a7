/*
 * Image variant of the upload contract: IUploadFileModel's members plus ImageSize and FileApi.
 * BillUploadImageModel implements it.
 */
namespace Winton.Apos.Service.Pcl.Function
{
    public interface IUploadImageModel
    {
        string SystemFileName { set; get; }
        string FileName { set; get; }
        string Ext { set; get; }
        int Size { set; get; }
        string Path { set; get; }
        string ContentType { get; }
        bool? IsNewFile { set; get; }
        int? ImageSize { set; get; }
        string FileApi { set; get; }
    }
}
