/*
 * Adds nothing to WbwcusdBaseModel and inherits its composite-key mapping unchanged.
 */
namespace Winton.Lanvivex.Model
{
    public class WbwcusdModel : WbwcusdBaseModel
    {
    }
}
