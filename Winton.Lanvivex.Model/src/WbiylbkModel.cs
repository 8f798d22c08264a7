/*
 * Empty subclass of WbiylbkBaseModel that inherits all its schema, mapping and validation.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    public class WbiylbkModel : WbiylbkBaseModel
    {
    }
}
