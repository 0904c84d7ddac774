internal class ExportStep : OperationBase
{
    public ExportStep()
    {
    }
}
