/*
 * Validation rule that passes a value only when it is non-null and its string form is non-empty
 * and at least TextMinLength long.
 */
using System;
using System.ComponentModel;

namespace Alviro.Common.Controls.ValidationRules
{
    public class TextValidationRule : Component, IValidationRule
    {
        public int TextMinLength { get; set; }
        public bool Validate(object o)
        {
            if (o == null)
                return false;
            // With TextMinLength 3, "ab" fails and "abc" passes; a minimum of 0 still rejects the
            // empty string.
            return !(String.IsNullOrEmpty(o.ToString())) && !(o.ToString().Length < TextMinLength);
        }


    }
}
