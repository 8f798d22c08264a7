namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Empty subclass of the store order line record.
    /// </summary>
    public class WporqmdModel : WporqmdBaseModel
    {
    }
}
