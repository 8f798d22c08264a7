/*
 * Holds a category name, an optional id and an optional no-pagination flag.
 */
namespace Winton.Lanvivex2.Service
{
    public class OnePageCategory
    {
        public OnePageCategory(string name, int? id,bool? isNotPagenation=null)
        {
            this.Name = name;
            this.Id = id;
            // A null argument leaves IsNotPagenation at its default null, so passing null and
            // omitting the argument give the same result.
            if (isNotPagenation != null)
                this.IsNotPagenation = isNotPagenation;
        }
        public int? Id { get; set; }
        public string Name { get; set; }
        public bool? IsNotPagenation { get; set; }
    }

}
