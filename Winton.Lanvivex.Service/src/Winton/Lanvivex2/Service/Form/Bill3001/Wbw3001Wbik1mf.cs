/*
 * Extends the Wbik1mf bill header with query-filled result columns and extra JSON-serialized
 * values carried alongside it. Three methods load the bill's WBIK1DT detail lines where K1DT700
 * equals this header's K1mf800, each joined to WBWIMGE for IMGE004. The methods split the lines by
 * K1DT302 into three sets: 0, 2 or null; 1; and 3. The IBillWbik1mf members are explicit
 * pass-throughs to the base-class properties, so reading or writing through the interface touches
 * the same values as the class.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Resource;
using System.Linq;

namespace Winton.Lanvivex2.Service.Form.Bill3001
{
    public class Wbw3001Wbik1mf : Wbik1mf, IWbw3001BillStatusModel, IBillWbik1mf
    {

        /// <summary>
        /// Filled from query results that select a column of this name; it stays null when the
        /// query does not select it.
        /// </summary>
        [ResultColumn]
        public bool? Rqmf021 { get; set; }

        [ResultColumn]
        public string Rqmf800 { get; set; }

        [ResultColumn]
        public Guid? Rqmf802 { get; set; }

        [ResultColumn]
        public int? Rqmf803 { get; set; }

        /// <summary>
        /// 供应商拍数
        /// </summary>
        [ResultColumn]
        public int? Rqmf900 { get; set; }

        /// <summary>
        /// 供应商更改需求单
        /// </summary>
        [ResultColumn]
        public DateTime? Rqmf990 { get; set; }

        /// <summary>
        /// 供应商交货延后日期
        /// </summary>
        [ResultColumn]
        public DateTime? Rqmf992 { get; set; }

        /// <summary>
        /// 缺货日期
        /// </summary>

        [ResultColumn]
        public DateTime? Jhfk030 { get; set; }

        /// <summary>
        /// 缺货原因
        /// </summary>
        [ResultColumn]
        public string Jhfk100 { get; set; }

        /// <summary>
        /// 缺货原因代码
        /// </summary>
        [ResultColumn]
        public Guid? Jhfk800 { get; set; }

        /// <summary>
        /// 操作"更新单据"菜单或发送邮件成功后评估是否回写jhfk
        /// </summary>
        [ResultColumn]
        public bool? DoSend { get; set; }

        /// <summary>
        /// Like the other result columns above, this is nullable, so null means either that the
        /// query did not supply it or that the row held no value.
        /// </summary>
        [ResultColumn]
        public DateTime? Rqmd016 { get; set; }

        #region 附加  供应商价格调整可用字段 [JsonProperty]
        /// <summary>
        /// 附加  供应商价格调整可用字段
        /// </summary>
        [JsonProperty]
        public bool? IsK1mf305Editable { get; set; }
        /// <summary>
        /// 附加  预约折让可用金额
        /// </summary>
        [JsonProperty]
        public decimal? CanDoKdamnt { get; set; }
        /// <summary>
        /// 附加  付款金额
        /// </summary>
        [JsonProperty]
        public decimal? PaymentAmount { get; set; }
        /// <summary>
        /// 附加  总金额
        /// </summary>
        [JsonProperty]
        public decimal? TotalAmount { get { return _TotalAmount; }
            // The setter raises the base-class change notification under the public name
            // TotalAmount, so bound listeners see updates. The other appended properties are plain
            // auto-properties and raise none.
            set { _TotalAmount = value; base.OnPropertyChanged("TotalAmount"); } }

        /// <summary>
        /// Private backing for TotalAmount; only the public property carries JsonProperty, so the
        /// value is serialized under TotalAmount alone.
        /// </summary>
        private decimal? _TotalAmount { get; set; }

        /// <summary>
        /// 附加  K1mf305关联Msg
        /// </summary>
        [JsonProperty]
        public string K1mf305Msg { get; set; }

        /// <summary>
        /// 附加 其他单据状态，Bll_K1mf.Save的时候转化成wbip
        /// </summary>
        [JsonProperty]
        public Dictionary<string, DateTime?> OtherBillState { get; set; }
        #endregion

        /// <summary>
        /// Carried only as a JSON property, like the appended values above; no base column or query
        /// here fills it.
        /// </summary>
        [JsonProperty]
        public string K1mf500BeforeUpdated { get; set; }

        /// <summary>
        /// Returns the regular detail lines, those with K1DT302 of 0, 2 or null. The LEFT JOIN
        /// keeps lines with no WBWIMGE match and leaves IMGE004 null for them. Rows sort by K1DT302
        /// first, so lines with 0 come before lines with 2; where the null lines land depends on
        /// the database's null ordering.
        /// </summary>
        public List<Wbw3001Wbik1dt> GetOrders()
        {
            Sql sql = new Sql(@"
SELECT WBIK1DT.*, IMGE004
  FROM WBIK1DT
    LEFT JOIN WBWIMGE ON K1DT001=IMGE001
 WHERE K1DT700=@0 AND (K1DT302=0 OR K1DT302=2 OR K1DT302 IS NULL)
 ORDER BY K1DT302, K1DT004, K1DT001", this.K1mf800);
            // Queries through the static Wbik1mf.Db handle, with this header's K1mf800 bound to
            // @0.
            return Wbik1mf.Db.Where<Wbw3001Wbik1dt>(sql);
        }

        /// <summary>
        /// Returns the lines with K1DT302 = 1, using the same join and ordering as GetOrders.
        /// K1DT302 is constant here, so in practice the sort is by K1DT004 and then K1DT001.
        /// </summary>
        public List<Wbw3001Wbik1dt> GetFreeOrders()
        {
            Sql sql = new Sql(@"
SELECT WBIK1DT.*, IMGE004
  FROM WBIK1DT
    LEFT JOIN WBWIMGE ON K1DT001=IMGE001
 WHERE K1DT700=@0 AND K1DT302=1
 ORDER BY K1DT302, K1DT004, K1DT001", this.K1mf800);
            return Wbik1mf.Db.Where<Wbw3001Wbik1dt>(sql);
        }

        /// <summary>
        /// Returns the lines with K1DT302 = 3. Together the three methods cover 0 through 3 and
        /// null, so a line with any other K1DT302 value is returned by none of them.
        /// </summary>
        public List<Wbw3001Wbik1dt> GetPromoOrders()
        {
            Sql sql = new Sql(@"
SELECT WBIK1DT.*, IMGE004
  FROM WBIK1DT
    LEFT JOIN WBWIMGE ON K1DT001=IMGE001
 WHERE K1DT700=@0 AND K1DT302=3
 ORDER BY K1DT302, K1DT004, K1DT001", this.K1mf800);
            return Wbik1mf.Db.Where<Wbw3001Wbik1dt>(sql);
        }

        #region interface implementation
        /// <summary>
        /// Each explicit member reads and writes the base property of the same name, so values set
        /// through IBillWbik1mf and through the class share one storage.
        /// </summary>
        string IBillWbik1mf.K1mf000 { get => base.K1mf000; set => base.K1mf000 = value; }
        string IBillWbik1mf.K1mf001 { get => base.K1mf001; set => base.K1mf001 = value; }
        string IBillWbik1mf.K1mf002 { get => base.K1mf002; set => base.K1mf002 = value; }
        DateTime? IBillWbik1mf.K1mf003 { get => base.K1mf003; set => base.K1mf003 = value; }
        DateTime? IBillWbik1mf.K1mf004 { get => base.K1mf004; set => base.K1mf004 = value; }
        int? IBillWbik1mf.K1mf005 { get => base.K1mf005; set => base.K1mf005 = value; }
        bool? IBillWbik1mf.K1mf006 { get => base.K1mf006; set => base.K1mf006 = value; }
        DateTime? IBillWbik1mf.K1mf007 { get => base.K1mf007; set => base.K1mf007 = value; }
        bool? IBillWbik1mf.K1mf008 { get => base.K1mf008; set => base.K1mf008 = value; }
        string IBillWbik1mf.K1mf010 { get => base.K1mf010; set => base.K1mf010 = value; }
        string IBillWbik1mf.K1mf011 { get => base.K1mf011; set => base.K1mf011 = value; }
        string IBillWbik1mf.K1mf012 { get => base.K1mf012; set => base.K1mf012 = value; }
        string IBillWbik1mf.K1mf100 { get => base.K1mf100; set => base.K1mf100 = value; }
        string IBillWbik1mf.K1mf101 { get => base.K1mf101; set => base.K1mf101 = value; }
        string IBillWbik1mf.K1mf102 { get => base.K1mf102; set => base.K1mf102 = value; }
        string IBillWbik1mf.K1mf103 { get => base.K1mf103; set => base.K1mf103 = value; }
        string IBillWbik1mf.K1mf104 { get => base.K1mf104; set => base.K1mf104 = value; }
        string IBillWbik1mf.K1mf105 { get => base.K1mf105; set => base.K1mf105 = value; }
        string IBillWbik1mf.K1mf106 { get => base.K1mf106; set => base.K1mf106 = value; }
        string IBillWbik1mf.K1mf107 { get => base.K1mf107; set => base.K1mf107 = value; }
        bool? IBillWbik1mf.K1mf108 { get => base.K1mf108; set => base.K1mf108 = value; }
        bool? IBillWbik1mf.K1mf109 { get => base.K1mf109; set => base.K1mf109 = value; }
        string IBillWbik1mf.K1mf111 { get => base.K1mf111; set => base.K1mf111 = value; }
        string IBillWbik1mf.K1mf112 { get => base.K1mf112; set => base.K1mf112 = value; }
        string IBillWbik1mf.K1mf113 { get => base.K1mf113; set => base.K1mf113 = value; }
        string IBillWbik1mf.K1mf114 { get => base.K1mf114; set => base.K1mf114 = value; }
        string IBillWbik1mf.K1mf115 { get => base.K1mf115; set => base.K1mf115 = value; }
        string IBillWbik1mf.K1mf116 { get => base.K1mf116; set => base.K1mf116 = value; }
        string IBillWbik1mf.K1mf117 { get => base.K1mf117; set => base.K1mf117 = value; }
        string IBillWbik1mf.K1mf118 { get => base.K1mf118; set => base.K1mf118 = value; }
        string IBillWbik1mf.K1mf119 { get => base.K1mf119; set => base.K1mf119 = value; }
        int? IBillWbik1mf.K1mf201 { get => base.K1mf201; set => base.K1mf201 = value; }
        int? IBillWbik1mf.K1mf202 { get => base.K1mf202; set => base.K1mf202 = value; }
        int? IBillWbik1mf.K1mf203 { get => base.K1mf203; set => base.K1mf203 = value; }
        int? IBillWbik1mf.K1mf204 { get => base.K1mf204; set => base.K1mf204 = value; }
        int? IBillWbik1mf.K1mf205 { get => base.K1mf205; set => base.K1mf205 = value; }
        bool? IBillWbik1mf.K1mf230 { get => base.K1mf230; set => base.K1mf230 = value; }
        decimal? IBillWbik1mf.K1mf301 { get => base.K1mf301; set => base.K1mf301 = value; }
        decimal? IBillWbik1mf.K1mf302 { get => base.K1mf302; set => base.K1mf302 = value; }
        decimal? IBillWbik1mf.K1mf303 { get => base.K1mf303; set => base.K1mf303 = value; }
        decimal? IBillWbik1mf.K1mf304 { get => base.K1mf304; set => base.K1mf304 = value; }
        decimal? IBillWbik1mf.K1mf305 { get => base.K1mf305; set => base.K1mf305 = value; }
        DateTime? IBillWbik1mf.K1mf401 { get => base.K1mf401; set => base.K1mf401 = value; }
        DateTime? IBillWbik1mf.K1mf402 { get => base.K1mf402; set => base.K1mf402 = value; }
        DateTime? IBillWbik1mf.K1mf403 { get => base.K1mf403; set => base.K1mf403 = value; }
        DateTime? IBillWbik1mf.K1mf404 { get => base.K1mf404; set => base.K1mf404 = value; }
        DateTime? IBillWbik1mf.K1mf407 { get => base.K1mf407; set => base.K1mf407 = value; }
        string IBillWbik1mf.K1mf500 { get => base.K1mf500; set => base.K1mf500 = value; }
        DateTime? IBillWbik1mf.K1mf600 { get => base.K1mf600; set => base.K1mf600 = value; }
        /// <summary>
        /// K1mf800 is the value that GetOrders, GetFreeOrders and GetPromoOrders bind as K1DT700.
        /// </summary>
        Guid? IBillWbik1mf.K1mf800 { get => base.K1mf800; set => base.K1mf800 = value; }
        int? IBillWbik1mf.K1mf805 { get => base.K1mf805; set => base.K1mf805 = value; }
        int? IBillWbik1mf.K1mf930 { get => base.K1mf930; set => base.K1mf930 = value; }
        string IBillWbik1mf.K1mf931 { get => base.K1mf931; set => base.K1mf931 = value; }
        DateTime? IBillWbik1mf.K1mf997 { get => base.K1mf997; set => base.K1mf997 = value; }
        DateTime? IBillWbik1mf.K1mf999 { get => base.K1mf999; set => base.K1mf999 = value; }
        #endregion
    }
}
