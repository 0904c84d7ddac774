/*
 * Applies value constraints to a given string and returns nothing.
 */
namespace ConstraintValidation
{
    internal interface IConstraintValidator
    {
        void ApplyValueConstraints(string value);
    }
}
