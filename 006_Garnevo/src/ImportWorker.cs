/*
 * Book import operation that, beyond its base setup, creates a single ProgressStep constructed
 * with 400d.
 */
using ___codefort;
internal partial class ImportWorker : BookImportOperation
{
    public ImportWorker(AppState hostProject, ImportInfo importInfo)
        : base(hostProject, importInfo)
    {
        importStep = new ProgressStep(400d);
    }
    private ProgressStep importStep;
}
