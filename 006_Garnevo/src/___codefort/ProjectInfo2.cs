/*
 * Report entry that adds the Settings object of the given AppState under a decoded key.
 */
namespace ___codefort
{
    internal class ProjectInfo2 : ReportEntryBase
    {
        public ProjectInfo2(AppState project) 
        {
            // A null project throws NullReferenceException here.
            AddObject(project.Settings, StringDecoder.Decode("E"));
        }
    }
}
