/*
 * Bill input over Wbp3022AppDetailModel details, adding a single Supl001 string.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    using Winton.Lanvivex.Model;

    public class Wbp3022AppValidateCartInputModel : BillInputModel<Wbp3022AppDetailModel>
    {
        public string Supl001 { get; set; }
    }
}
