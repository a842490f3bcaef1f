/*
 * Checks a password against one of two rules chosen by PasswordRuleKind. Rule 1 needs at least six
 * characters, including an ASCII letter and a digit. Rule 2 counts how many character categories
 * appear and sets the minimum length by that count.
 */
using System;

namespace Teldalia.Common.Generic
{
    public class UserPasswordRule
    {
        public static bool IsValidPassword(PasswordRuleKind kind, string password)
        {
            switch (kind)
            {
                case PasswordRuleKind.Kind2:
                    return IsValidPassword2(password);
                case PasswordRuleKind.Kind1:
                // Kind1 and any unrecognised value both fall back to rule 1.
                default:
                    return IsValidPassword1(password);
            }
        }

        public static bool IsValidPassword1(string password)
        {
            if (string.IsNullOrEmpty(password) || password.Length < 6)
                return false;

            bool hasALetter = false, hasANumericLetter = false;
            // Uppercasing lets lowercase ASCII letters count as letters. Other characters are
            // allowed but count toward neither flag, so "abc123" passes and "abcdef" fails.
            string pwd = password.ToUpperInvariant();

            char[] items = pwd.ToCharArray();
            foreach (char c in items)
            {
                if ('A' <= c && c <= 'Z')
                    hasALetter = true;
                else if ('0' <= c && c <= '9')
                    hasANumericLetter = true;
            }

            return (hasALetter && hasANumericLetter);
        }

        /// <summary>
        /// password:
        /// three or more character kinds (capital, lower, number, punctuation), length >= 8
        /// two character kinds, length >= 10
        /// fewer than two character kinds is invalid
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool IsValidPassword2(string password)
        {
            if (string.IsNullOrEmpty(password))
                return false;

            PasswordCharacterKind pwdKind = PasswordCharacterKind.None;

            char[] items = password.ToCharArray();
            foreach (char c in items)
            {
                // Each character lands in exactly one category. Anything not upper, lower or
                // numeric, such as spaces, punctuation or uncased letters, counts as a symbol.
                if (char.IsUpper(c))
                {
                    pwdKind |= PasswordCharacterKind.UpperCase;
                }
                else if (char.IsLower(c))
                {
                    pwdKind |= PasswordCharacterKind.LowerLetter;
                }
                else if (char.IsNumber(c))
                {
                    pwdKind |= PasswordCharacterKind.Numeric;
                }
                else
                {
                    pwdKind |= PasswordCharacterKind.Symbol;
                }
            }

            int charKindCount = 0;
            foreach (PasswordCharacterKind kind in Enum.GetValues(typeof(PasswordCharacterKind)))
            {
                // Counts each enum value that shares a bit with the collected mask; a value with
                // no bits set can never be counted.
                if (Convert.ToBoolean(pwdKind & kind))
                    charKindCount++;
            }

            if (charKindCount < 2)
                return false;

            // "abcdefg12" has lowercase and numbers, two kinds, with length 9, so it fails.
            // "Abcdef1!" has four kinds and length 8, so it passes the final check.
            if (charKindCount < 3)
                return (password.Length >= 10);

            return (password.Length >= 8);
        }
    }
}
