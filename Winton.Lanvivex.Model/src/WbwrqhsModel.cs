namespace Winton.Lanvivex.Model
{
	/// <inheritdoc/>
	public class WbwrqhsModel : WbwrqhsBaseModel
	{
	}
}
