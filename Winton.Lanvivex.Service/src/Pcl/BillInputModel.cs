using Winton.Lanvivex.Service.Model;
using System;

namespace Winton.Lanvivex.Service.Pcl
{
    public interface IBillInputModel<TMaster, TDetail> : IBillDataModel<TMaster, TDetail> 
        where TMaster : IBillWbik1mf 
        where TDetail : IBillWbik1dt
    {
        /// <summary>
        /// 單據編號 (儲存後會得到的)
        /// "" AND IsNew == true: 標記為新單。有更新Token值時才會作廢現有單子 (儲存後會得到單號)
        /// </summary>
        string K1mf100 { get; set; }

        /// <summary>
        /// Token值
        /// IsNew == true:新單更新Token值會作廢現有單子
        /// !IsNew: 依照單號查出Token值若與此Token值不同無法儲存
        /// </summary>
        Guid? K1mf800 { get; set; }

        /// <summary>
        /// 單據是否確認
        /// </summary>
        bool? IsConfirmed { get; set; }
        
        /// <summary>
        /// 是否新建為 作廢單
        /// </summary>
        bool? IsNew { get; set; }
        
        /// <summary>
        /// 類別
        /// </summary>
        int? Category { get; set; }

        /// <summary>
        /// 複製來源的單據號碼
        /// </summary>
        string CopyK1mf100 { get; set; }

        /// <summary>
        /// 新建為作廢單時，作廢者的工號
        /// </summary>
        string NewById { get; set; }
    }

    //需指定Detail Type
    public class BillInputModel<TMaster, TDetail> : BillDataModel<TMaster, TDetail>, IBillInputModel<TMaster, TDetail>
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
    {
        /// <summary>
        /// These inherit every BillDataModel field and add the save-control fields defined on the
        /// interface.
        /// </summary>
        public string K1mf100 { get; set; }
        public Guid? K1mf800 { get; set; }
        public bool? IsConfirmed { get; set; }
        public bool? IsNew { get; set; }
        public int? Category { get; set; }
        public string CopyK1mf100 { get; set; }
        public string NewById { get; set; }
    }

    //需指定Detail Type
    public interface IBillInputModel<TDetail> : IBillInputModel<Wbik1mf, TDetail> where TDetail : IBillWbik1dt
    {
    }

    //不需指定Detail Type
    public interface IBillInputModel : IBillInputModel<Wbik1mf, Wbik1dt>
    {
    }

    //需指定Detail Type
    public class BillInputModel<TDetail> : BillInputModel<Wbik1mf, TDetail>, IBillInputModel<TDetail> where TDetail : IBillWbik1dt
    {
    }

    //不需指定Detail Type
    public class BillInputModel : BillInputModel<Wbik1mf, Wbik1dt>, IBillInputModel
    {
    }
}
