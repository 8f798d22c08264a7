/*
 * Contract for an uploaded file's names, extension, size, path, read-only content type and
 * new-file flag.
 */
namespace Winton.Apos.Service.Pcl.Function
{
    public interface IUploadFileModel
    {
        string SystemFileName { set; get; }
        string FileName { set; get; }
        string Ext { set; get; }
        int Size { set; get; }
        string Path { set; get; }
        string ContentType { get; }
        bool? IsNewFile { set; get; }
    }
}
