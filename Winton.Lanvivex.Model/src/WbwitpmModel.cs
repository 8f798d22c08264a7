namespace Winton.Lanvivex.Model
{
    /// <inheritdoc/>
    public class WbwitpmModel : WbwitpmBaseModel
    {
    }
}
