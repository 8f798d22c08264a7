namespace Winton.Lanvivex.Model
{
	/// <inheritdoc/>
	public class WbwrqitModel : WbwrqitBaseModel
	{
	}
}
