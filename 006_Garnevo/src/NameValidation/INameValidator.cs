/*
 * Validates a name string and returns whether it is acceptable.
 */
namespace NameValidation
{
    internal interface INameValidator
    {
        bool IsValidName(string name);
    }
}
