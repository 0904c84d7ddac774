/*
 * Project actions: None as zero and OpenProject as one.
 */
namespace ProjectActions
{
    public enum ProjectAction
    {
        None = 0,
        OpenProject = 1
    }
}
