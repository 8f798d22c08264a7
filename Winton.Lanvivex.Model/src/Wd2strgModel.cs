namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 倉庫檔
    /// </summary>
    public class Wd2strgModel : Wd2strgBaseModel
    {
    }
}
