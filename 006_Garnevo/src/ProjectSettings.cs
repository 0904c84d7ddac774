/*
 * OperationBase subclass with only a public parameterless constructor.
 */
using ___codefort;
internal class ProjectSettings : OperationBase
{
    public ProjectSettings()
    {
    }
}
