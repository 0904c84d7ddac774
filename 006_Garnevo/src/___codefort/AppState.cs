namespace ___codefort
{
    /// <summary>
    /// The open project: the book being edited and its settings. Registered in the ServiceLocator
    /// while a project is open.
    /// </summary>
    internal class AppState
    {
    }
}
