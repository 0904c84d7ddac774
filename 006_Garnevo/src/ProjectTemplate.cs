/*
 * BaseHostComponent subclass with only a public parameterless constructor.
 */
using ___codefort;
internal class ProjectTemplate : BaseHostComponent
{
    public ProjectTemplate()
    {
    }
}
