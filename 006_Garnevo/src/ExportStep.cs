/*
 * OperationBase subclass that adds nothing beyond a public parameterless constructor.
 */
using ___codefort;
internal class ExportStep : OperationBase
{
    public ExportStep()
    {
    }
}
