internal class ProjectOperation : ProjectOperationBase2
{
    public ProjectOperation()
    {
    }

    // Added for the publishing tasks of ___codefort: an operation on the open project
    // that produces an output of the given kind.
    public ProjectOperation(AppState hostProject, ___codefort.PublicationKind kind)
    {
        HostProject = hostProject;
        PublicationKind = kind;
    }

    public AppState HostProject { get; private set; }

    public ___codefort.PublicationKind PublicationKind { get; private set; }
}
