namespace Winton.Core
{
    /// <summary>
    /// A model that describes its own database table.
    /// </summary>
    public interface ITableSchema
    {
        DbTableSchema GetTableSchema();
    }
}
