/*
 * Constraint property keys; Clustered is the only one defined.
 */
namespace Teldalia.Common.Data
{
    public enum SqlConstraintProperty
    {
        Clustered
    }
}
