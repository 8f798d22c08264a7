/*
 * Holds a grid column's field key, display name and optional width.
 */
namespace Winton.Core
{
    public class ClientGridColumn
    {
        public string Field { get; set; }
        public string Name { get; set; }
        public decimal? Width { get; set; }
    }//class
}//ns
