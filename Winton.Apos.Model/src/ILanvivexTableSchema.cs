using Winton.Core;

namespace Winton.Apos.Model
{
    /// <summary>
    /// A Lanvivex model that describes its own database table.
    /// </summary>
    public interface ILanvivexTableSchema
    {
        DbTableSchema GetTableSchema();
    }
}
