/*
 * Concrete Wd2rpmf model that adds no members and inherits its base's table and key mapping
 * unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    public class Wd2rpmfModel : Wd2rpmfBaseModel
    {
    }
}
