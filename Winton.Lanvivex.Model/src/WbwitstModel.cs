namespace Winton.Lanvivex.Model
{
	/// <inheritdoc/>
	public class WbwitstModel: WbwitstBaseModel
	{
	}
}
