namespace Winton.Apos.Model
{
    using Winton.Core;
    using Winton.Core.MicroOrm;
    using Winton.Apos.Model;
    using Winton.Lanvivex.Resource;
    
    /// <summary>
    /// 本類別為自動產生, 若修改時請確定已備份本檔 !!!
    /// </summary>
    public class WbipictModel : WbipictBaseModel
    {
    
    }
}
