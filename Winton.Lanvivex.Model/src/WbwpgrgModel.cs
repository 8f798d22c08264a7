namespace Winton.Lanvivex.Model
{
	/// <inheritdoc/>
	public class WbwpgrgModel: WbwpgrgBaseModel
	{
	}
}
