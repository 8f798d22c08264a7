// Stand-in back-office server: the store scrap bill (Wbp3002): the quantity scrapped is K1dt101, with a reason and a note.
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;

namespace Lanvivex.Server
{
    public class Wbp3002Api : BillFormApi<Wbp3002AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public override string No => "WBP3002";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        protected override void FillResource(Wbp3002AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 報廢日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 報廢數量, K1dt201 單價, K1dt202 金額, K1dt501 報廢原因代號, K1dt502 報廢原因, K1dt503 說明",
                "K1mf003, K1mf010, K1dt101, K1dt501, K1dt502, K1dt503", "K1mf003, K1dt101");
            resource.Reasons = c.Office.Reasons.Select(r => new TextValueModel(r.Name, r.No)).ToList();
        }
    }
}
