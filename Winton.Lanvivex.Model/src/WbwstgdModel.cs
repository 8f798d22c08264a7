namespace Winton.Lanvivex.Model
{
	/// <inheritdoc/>
	public class WbwstgdModel: WbwstgdBaseModel
	{
	}
}
