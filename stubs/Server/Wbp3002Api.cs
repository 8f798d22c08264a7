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
            resource.Master = new List<FieldDefModel>
            {
                new FieldDefModel { Field = "K1mf003", Name = "報廢日期" },
                new FieldDefModel { Field = "K1mf010", Name = "備註" },
                new FieldDefModel { Field = "K1mf100", Name = "單號" },
                new FieldDefModel { Field = "K1mf302", Name = "金額" },
                new FieldDefModel { Field = "K1mf303", Name = "數量" },
            };
            resource.Detail = new List<FieldDefModel>
            {
                new FieldDefModel { Field = "K1dt001", Name = "品號" },
                new FieldDefModel { Field = "K1dt002", Name = "品名" },
                new FieldDefModel { Field = "K1dt003", Name = "規格" },
                new FieldDefModel { Field = "K1dt005", Name = "單位" },
                new FieldDefModel { Field = "K1dt101", Name = "報廢數量" },
                new FieldDefModel { Field = "K1dt201", Name = "單價" },
                new FieldDefModel { Field = "K1dt202", Name = "金額" },
                new FieldDefModel { Field = "K1dt501", Name = "報廢原因代號" },
                new FieldDefModel { Field = "K1dt502", Name = "報廢原因" },
                new FieldDefModel { Field = "K1dt503", Name = "說明" },
            };
            resource.VisiableFields = resource.Master.Concat(resource.Detail).Select(f => f.Field).ToList();
            resource.EditableFields = new List<string> { "K1mf003", "K1mf010", "K1dt101", "K1dt501", "K1dt502", "K1dt503" };
            resource.RequiredFields = new List<string> { "K1mf003", "K1dt101" };
            resource.Reasons = c.Office.Reasons.Select(r => new TextValueModel(r.Name, r.No)).ToList();
        }
    }
}
