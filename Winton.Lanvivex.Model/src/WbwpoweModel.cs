namespace Winton.Lanvivex.Model
{
	/// <inheritdoc/>
	public class WbwpoweModel: WbwpoweBaseModel
	{
	}
}
