/*
 * Lists the four kinds of index a table can have.
 */
namespace Winton.Core
{
    public enum TabledIndexType
    {
        INDEX,
        PRIMARYKEY,
        UNIQUE,
        UNIQUEKEY
    }
}
