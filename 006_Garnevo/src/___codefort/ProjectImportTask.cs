/*
 * An import operation that hands its host project and import info unchanged to
 * ImportOperationBase.
 */
namespace ___codefort
{
    internal class ProjectImportTask : ImportOperationBase
    {
        public ProjectImportTask(BookProject hostProject, ImportInfo importInfo)
            : base(hostProject, importInfo)
        {
        }
    }
}
