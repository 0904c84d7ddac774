/*
 * Book import operation that only forwards project and import info to its base.
 */
using ___codefort;
internal class ProjectImportStep : BookImportOperation
{
    public ProjectImportStep(AppState hostProject, ImportInfo importInfo)
        : base(hostProject, importInfo)
    {
    }
}
