/*
 * Classifies a taken action, from Undefined (0, the default) through Training (4).
 */
namespace Teldalia.Common.Entities
{
    public enum ActionTakenType
    {
        Undefined = 0,
        Mistaken = 1,
        Incident = 2,
        InternalTest = 3,
        Training = 4
    }
}
