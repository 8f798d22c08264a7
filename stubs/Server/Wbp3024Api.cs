// Stand-in back-office server: the return to supplier (Wbp3024): the quantity returned is K1dt101, priced by K1dt110.
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;

namespace Lanvivex.Server
{
    public class Wbp3024Api : PurchaseBillApi<Wbp3024AppGetResourceOutputModel, Wbw3024Wbik1dt, Wbp3024InputModel, Wbw3024OutputModel, BillOnePageModel>
    {
        public override string No => "WBP3024";

        protected override string Word => "退貨";

        protected override void SetCategory(Wbw3024Wbik1dt line, string category) => line.Itpm015 = category;
    }
}
