namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// LANVIVEX Model for Model WbijsobModel.
    /// </summary>
    public class WbijsobModel : WbijsobBaseModel
    {
    }
}
