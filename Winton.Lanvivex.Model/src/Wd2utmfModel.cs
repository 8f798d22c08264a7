namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 單位檔
    /// </summary>
    public class Wd2utmfModel : Wd2utmfBaseModel
    {
    }
}
