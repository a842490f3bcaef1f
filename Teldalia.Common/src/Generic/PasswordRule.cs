/*
 * Password character classes as bit flags, so 1|2|4 = 7 means uppercase, lowercase and numeric.
 */
using System;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// the rules for password
    /// </summary>
    [Flags]
    public enum PasswordCharacterKind : ushort
    {
        None = 0,
        UpperCase = 1,
        LowerLetter = 2,
        Numeric = 4,
        Symbol = 8
    }

    public enum PasswordRuleKind
    {
        Kind1,
        Kind2
    }
}
