using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Core.ObjectModels;
using Winton.Core.Utils;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 銷售量試算 
    /// </summary>
    public class WbiavsaModel : WbiavsaBaseModel
    {
    }
}
