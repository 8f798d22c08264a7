/*
 * Empty subclass of WpolmkyBaseModel that adds no members or attributes.
 */
namespace Winton.Lanvivex.Model
{
public class WpolmkyModel : WpolmkyBaseModel
{
}

}
