/*
 * Concrete Wd2itut model that adds no members to its base entity.
 */
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Model
{
    public class Wd2itutModel : Wd2itutBaseModel
    {
        public Wd2itutModel()
        {
        }
    }
}
