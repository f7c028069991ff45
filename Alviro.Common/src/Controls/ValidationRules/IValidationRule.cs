/*
 * One check: Validate tells whether the given object passes it.
 */
namespace Alviro.Common.Controls.ValidationRules
{
    public interface IValidationRule
    {
        bool Validate(object o);
    }
}
