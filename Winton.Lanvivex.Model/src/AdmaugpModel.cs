/*
 * Empty subclass that inherits all of AdmaugpBaseModel's mapping and validation.
 */
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    public class AdmaugpModel : AdmaugpBaseModel
    {
        
    }
}
