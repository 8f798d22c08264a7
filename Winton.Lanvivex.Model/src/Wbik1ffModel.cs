/*
 * Adds nothing to Wbik1ffBaseModel, so it maps the same Wbik1ff table.
 */
namespace Winton.Lanvivex.Model
{
    public class Wbik1ffModel : Wbik1ffBaseModel
    {
    }
}
