/*
 * Plain mutable holder of three boolean flags and one string, with no logic.
 */
namespace Project.Choices;

public class ConflictChoices
{
    public bool Remember;
    public string comment;
    public bool overwriteAll;
    public bool skipAll;
}
