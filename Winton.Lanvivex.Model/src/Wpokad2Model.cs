/*
 * Extends Wpokad2BaseModel with K2dt003Name, which carries no Column attribute.
 */
namespace Winton.Lanvivex.Model
{
    public class Wpokad2Model : Wpokad2BaseModel
    {
        public string K2dt003Name { get; set; }
    }
}
