/*
 * Concrete Wd2rqmf model that adds nothing, so it maps, validates and serializes exactly like its
 * base.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    public class Wd2rqmfModel : Wd2rqmfBaseModel
    {
    }
}
