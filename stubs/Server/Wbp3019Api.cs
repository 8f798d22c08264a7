// Stand-in back-office server: the store giveaway bill (Wbp3019): the quantity given away is K1dt101.
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
namespace Lanvivex.Server
{
    public class Wbp3019Api : BillFormApi<Wbp3019AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public override string No => "WBP3019";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        protected override void FillResource(Wbp3019AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 贈送日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 贈送數量, K1dt201 單價, K1dt202 金額",
                "K1mf003, K1mf010, K1dt101", "K1mf003, K1dt101");
        }
    }
}
