/*
 * Delegate that takes an entity and one field's value change and returns a bool decision.
 */
using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    public delegate bool AreUpdateCustomFieldHandler(TeldaliaBase entity, FieldValueChange fieldValueChange);
}
