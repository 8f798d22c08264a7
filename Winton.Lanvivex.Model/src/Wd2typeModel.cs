namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 品號類別檔
    /// </summary>
    public class Wd2typeModel : Wd2typeBaseModel
    {
    }
}
