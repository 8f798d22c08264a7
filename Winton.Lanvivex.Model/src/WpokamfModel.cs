/*
 * Empty subclass of WpokamfBaseModel that adds no members or attributes.
 */
namespace Winton.Lanvivex.Model
{
    public class WpokamfModel : WpokamfBaseModel
    {
    }
}
