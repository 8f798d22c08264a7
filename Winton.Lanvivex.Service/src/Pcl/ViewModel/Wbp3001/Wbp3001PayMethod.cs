/*
 * Lists settlement methods numbered from 1, so a default zero matches no named member.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    /// <summary>
    /// 结算方式
    /// </summary>
    public enum Wbp3001PayMethod
    {
        ATM = 1,

        CreditCart = 2,

        WebAlipay = 3,

        AppAlipay = 4,

        AppWebChat = 5,
    }
}
