namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// LANVIVEX Model for Model WbijhfkModel.
    /// </summary>
    public class WbijhfkModel : WbijhfkBaseModel
    {
    }
}
