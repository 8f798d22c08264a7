/*
 * Concrete model for WBIK0FF that inherits everything from its base model.
 */
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    public class Wbik0ffModel : Wbik0ffBaseModel
    {
    }
}
