// Stand-in back-office server: the file center: picture uploads, and the product pictures, uploads and store attachments it serves back.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Winton.Apos.Service.Pcl.Function;

namespace Lanvivex.Server
{
    public static class FileCenterRoutes
    {
        public static void Map(IEndpointRouteBuilder app)
        {
            // The multipart field "file" is kept under a new system file name until a saved bill takes it.
            app.MapApi("FileCenter/TempFile/UploadImage", c =>
            {
                var form = c.Http.Request.HasFormContentType ? c.Http.Request.ReadFormAsync().GetAwaiter().GetResult() : null;
                var upload = form?.Files.GetFile("file") ?? throw new ApiError("沒有上傳的檔案！");
                using var memory = new MemoryStream();
                upload.CopyTo(memory);
                if (memory.Length == 0)
                    throw new ApiError("上傳的檔案是空的！");
                var systemFileName = Guid.NewGuid().ToString("N");
                var ext = Path.GetExtension(upload.FileName).TrimStart('.');
                var file = new StoredFile(memory.ToArray(), Path.GetFileNameWithoutExtension(upload.FileName), ext);
                c.Office.TempFiles[systemFileName] = file;
                return new BillUploadImageModel
                {
                    SystemFileName = systemFileName,
                    TempFileName = upload.FileName,
                    FileName = file.FileName,
                    Ext = ext,
                    Size = file.Bytes.Length,
                    IsNewFile = true,
                };
            });

            Export(app, "FileCenter/TempFile/ExportImage", (office, query) => office.TempFiles.TryGetValue(query["systemFileName"].ToString(), out var f) ? f : null);
            foreach (var size in new[] { "ExportMedium", "ExportLarge" })
            {
                Export(app, "FileCenter/StoreAttachment/" + size, (office, query) => office.Attachments.TryGetValue(query["pict001"].ToString(), out var f) ? f : null);
                Export(app, "FileCenter/ProductPicture/" + size, (office, query) =>
                {
                    var product = office.FindProduct(query["k1dt001"]);
                    if (product == null || string.IsNullOrEmpty(product.Picture) || query["imge004"] != product.PictureVersion?.ToString())
                        return null;
                    var path = Path.Combine(BackOffice.Folder, "pictures", product.Picture);
                    return new StoredFile(File.ReadAllBytes(path), product.No, Path.GetExtension(path).TrimStart('.'));
                });
            }
        }

        /// <summary>Serves the picture found for the query, or 404 when there is none.</summary>
        static void Export(IEndpointRouteBuilder app, string route, Func<BackOffice, IQueryCollection, StoredFile> find)
        {
            app.MapMethods(route, new[] { "GET", "POST" }, (HttpContext ctx) =>
            {
                var file = find(ctx.RequestServices.GetRequiredService<BackOffice>(), ctx.Request.Query);
                return file == null
                    ? Results.NotFound()
                    : Results.File(file.Bytes, ContentType(file.Ext), file.FileName + "." + file.Ext);
            });
        }

        static string ContentType(string ext)
        {
            switch ((ext ?? "").ToLowerInvariant())
            {
                case "png": return "image/png";
                case "gif": return "image/gif";
                case "bmp": return "image/bmp";
                case "webp": return "image/webp";
                default: return "image/jpeg";
            }
        }
    }
}
