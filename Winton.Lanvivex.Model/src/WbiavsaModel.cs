using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 銷售量試算 
    /// </summary>
    public class WbiavsaModel : WbiavsaBaseModel
    {
    }
}
