/*
 * Concrete Wd2item model that adds no members beyond its base class.
 */
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Model
{
    public class Wd2itemModel : Wd2itemBaseModel
    {
        public Wd2itemModel()
        {
        }
    }
}
