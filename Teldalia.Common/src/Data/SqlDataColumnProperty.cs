/*
 * Column property keys: database type, default value and index name.
 */
namespace Teldalia.Common.Data
{
    public enum SqlDataColumnProperty
    {
        DBType,
        Default,
        IndexName
    }
}
