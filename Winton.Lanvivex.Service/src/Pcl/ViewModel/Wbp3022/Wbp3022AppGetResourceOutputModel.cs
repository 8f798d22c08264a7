/*
 * Extends the resource output with two nullable display flags.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    public class Wbp3022AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        public bool? IsDisplayShippingFee { get; set; }

        public bool? IsDisplayK1mf106 { get; set; }
    }
}
