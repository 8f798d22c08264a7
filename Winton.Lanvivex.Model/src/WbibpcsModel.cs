using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// ERP 資料
    /// </summary>
    public class WbibpcsModel : WbibpcsBaseModel
    {
    }
}
