namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3010
{
    using Winton.Lanvivex.Service.Model;

    /// <summary>
    /// 单据输入模型
    /// </summary>
    public class Wbp3010InputModel : BillInputModel<Wbik1mf, Wbp3010AppDetailModel>
    {
    }
}
