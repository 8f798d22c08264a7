using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 序時檔
    /// </summary>
    public class WpowyslModel : WpowyslBaseModel
    {

    }
}
