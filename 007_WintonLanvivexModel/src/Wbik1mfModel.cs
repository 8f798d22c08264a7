using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.Base.Dbx;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Holds no members of its own; everything it has is inherited from Wbik1mfBaseModel.
    /// </summary>
    public class Wbik1mfModel : Wbik1mfBaseModel
    {
    }
}
