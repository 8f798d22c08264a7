/*
 * Adds no members to WbisarqBaseModel, so its columns and GetTableSchema come from there.
 */
namespace Winton.Lanvivex.Model
{
    public class WbisarqModel : WbisarqBaseModel
    {
    }
}
