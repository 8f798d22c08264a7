// Stand-in back-office server: the store production bill (Wbp3007): the quantity produced is K1dt101; a line flagged K1dt401 stays in.
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace Lanvivex.Server
{
    public class Wbp3007Api : BillFormApi<AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public override string No => "WBP3007";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        /// <summary>A line flagged produced (K1dt401) stays in the bill, as in the app's cart.</summary>
        protected override bool InBill(Wbik1dt line) => line.K1dt101 > 0 || line.K1dt401 == true;

        protected override void FillResource(AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 生產日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 生產數量, K1dt201 單價, K1dt202 金額",
                "K1mf003, K1mf010, K1dt101", "K1mf003, K1dt101");
        }
    }
}
