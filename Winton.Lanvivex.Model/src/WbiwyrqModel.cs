/*
 * Empty subclass of WbiwyrqBaseModel that inherits all its schema, mapping and validation.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    public class WbiwyrqModel : WbiwyrqBaseModel
    {
    }
}
