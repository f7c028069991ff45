/*
 * Validation rule that accepts every value, including null, without inspecting it.
 */
using System.ComponentModel;

namespace Alviro.Common.Controls.ValidationRules
{
    public class EmptyValidationRule : Component, IValidationRule
    {        
        public bool Validate(object o)
        {
            return true;
        }       
    }
}
