namespace Winton.Core
{
    /// <summary>
    /// A model that describes its own (customer) database table.
    /// </summary>
    public interface ICustTableSchema
    {
        DbTableSchema GetTableSchema();
    }
}
