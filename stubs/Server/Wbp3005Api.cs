// Stand-in back office: the store transfer-out (Wbp3005): the quantity sent is K1dt101 to the store K1mf002; once saved, the bill is that store's transfer-in (Wbp3010).
using System;
using System.Collections.Generic;
using System.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3005;

namespace Lanvivex.Server
{
    public class Wbp3005Api : BillFormApi<Wbp3005AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, Wbp3005OutputModel, Wbp3005AppOnePageOutputModel>
    {
        public override string No => "WBP3005";

        protected override decimal? GetQuantity(Wbik1dt line) => line.K1dt101;

        protected override void SetQuantity(Wbik1dt line, decimal? quantity) => line.K1dt101 = quantity;

        protected override void FillResource(Wbp3005AppGetResourceOutputModel resource, ApiCall c)
        {
            SetFields(resource, "K1mf002 撥入門市, K1mf012 撥入門市, K1mf003 撥出日期, K1mf004 撥入日期, K1mf010 備註, K1mf100 單號, K1mf302 金額, K1mf303 數量",
                "K1dt001 品號, K1dt002 品名, K1dt003 規格, K1dt005 單位, K1dt101 撥出數量, K1dt102 收貨量, K1dt201 單價, K1dt202 金額",
                "K1mf002, K1mf003, K1mf010, K1dt101", "K1mf002, K1mf003, K1dt101");
            resource.Depts = resource.Stores = Depts(c);
        }

        /// <summary>The stores a store may send to: all the others.</summary>
        static List<TextValueModel> Depts(ApiCall c) => c.Office.Stores.Where(s => s.Id != c.Session.Store.Id).Select(s => new TextValueModel(s.Name, s.Id)).ToList();

        protected override Wbp3005OutputModel Catalogue(ApiCall c, Wbik1mf master, List<Wbik1dt> kept)
        {
            var output = base.Catalogue(c, master, kept);
            output.Depts = Depts(c);
            return output;
        }

        protected override AppCUDOutputModel CheckSave(ApiCall c, Wbik1mf master)
        {
            var to = c.Office.FindStore(master.K1mf002);
            if (to == null || to.Id == c.Session.Store.Id)
                throw new ApiError("請選擇撥入門市！");
            master.K1mf002 = to.Id;
            master.K1mf012 = to.Name;
            return null;
        }

        protected override void Saved(ApiCall c, Wbik1mf master, List<Wbik1dt> detail) => Wbp3010Api.Send(c.Office, master, detail);

        protected override void Destroyed(ApiCall c, Wbik1mf master) => Wbp3010Api.Withdraw(c.Office, master);

        /// <summary>Sent (s0) when saved; received (s5) when the other store submits its transfer-in.</summary>
        protected override Wbp3005AppOnePageOutputModel OnePageItem(ApiCall c, Wbik1mf master)
        {
            var item = base.OnePageItem(c, master);
            item.OtherBillState = new Dictionary<string, DateTime?> { ["s0"] = master.K1mf997 };
            if (master.K1mf006 == true)
                item.OtherBillState["s5"] = master.K1mf600;
            return item;
        }
    }
}
