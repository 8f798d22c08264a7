/*
 * Adds nothing to WbisasaBaseModel; it inherits that model's mapping, schema and validation.
 */
namespace Winton.Lanvivex.Model
{
    using Core;
    using Core.MicroOrm;
    using Newtonsoft.Json;
    using Winton.Apos.Model;

    public class WbisasaModel : WbisasaBaseModel {
        
    }
}
