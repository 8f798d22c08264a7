namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003
{
    using Newtonsoft.Json;
    using Winton.Apos.Model;
    using Winton.Core.MicroOrm;
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// APP 100号单创建明细行
    /// </summary>
    public class Wbp3003AppCreateInputModel<TMaster, T> : BillInputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
        /// <summary>
        /// 备货单编号
        /// </summary>
        public string Pdqb001 { get; set; }
    }
}
