// Stand-in back-office server: the store return bill (Wbp3011): the quantity returned is K1dt101, with a reason and a note; a submitted return waits (40) for its approval (核定).
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011;

namespace Lanvivex.Server
{
    public class Wbp3011Api : BillFormApi<Wbp3011AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, Wbp3011AppOnePageOutputModel>
    {
        public override string No => "WBP3011";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        protected override void FillResource(Wbp3011AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf003 退貨日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 退貨數量, K1dt104 核定量, K1dt201 單價, K1dt202 金額, K1dt501 退貨原因代號, K1dt502 退貨原因, K1dt503 說明",
                "K1mf003, K1mf010, K1dt101, K1dt501, K1dt502, K1dt503", "K1mf003, K1dt101");
            resource.Reasons = c.Office.Reasons.Select(r => new TextValueModel(r.Name, r.No)).ToList();
        }

        /// <summary>A submitted return waits for its approval.</summary>
        protected override void Confirm(ApiCall c, Wbik1mf master, List<Wbik1dt> detail)
        {
            base.Confirm(c, master, detail);
            SetState(master, Audit);
            master.BillStateName = master.BillStateShortName = "待核定";
        }

        /// <summary>核定: each line's approved quantity (K1dt104) is the quantity returned, approved now (K1dt702).</summary>
        protected override void Approve(ApiCall c, Wbik1mf master, List<Wbik1dt> detail)
        {
            if (master.BillState != Audit)
                throw new ApiError("單據不在待核定，不可核定！");
            foreach (var line in detail)
            {
                line.K1dt104 = line.K1dt101;
                line.K1dt702 = DateTime.Now;
            }
            base.Approve(c, master, detail);
        }

        /// <summary>The approval step (s40) is done when the return is received.</summary>
        protected override Wbp3011AppOnePageOutputModel OnePageItem(ApiCall c, Wbik1mf master)
        {
            var item = base.OnePageItem(c, master);
            item.OtherBillState = new Dictionary<string, DateTime?>();
            if (master.K1mf007.HasValue)
                item.OtherBillState["s40"] = master.K1mf007;
            return item;
        }
    }
}
