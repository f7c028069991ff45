/*
 * Validation rule that accepts a value only when its string form parses as a Decimal under the
 * current culture.
 */
using System;
using System.ComponentModel;

namespace Alviro.Common.Controls.ValidationRules
{
    public class NumberValidationRule : Component, IValidationRule
    {       
        public bool Validate(object o)
        {
            Decimal result = 0;
            return Decimal.TryParse(o.ToString(), out result);

        }
    }
}
