using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Winton.Core;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Concrete model type; every column, key and mapping is inherited from Wbik0mfBaseModel.
    /// </summary>
    public class Wbik0mfModel : Wbik0mfBaseModel
    {
    }//End of class Wbik0mfModel
} //Ebd of namespace
