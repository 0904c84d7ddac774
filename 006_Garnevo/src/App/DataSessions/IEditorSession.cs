namespace Collections5
{
	/// <summary>
	/// The project data an editor works on while a session is open (IDataSession.Data,
	/// IProjectHost.Options); the editors and exporters take it to reach that data.
	/// </summary>
	internal interface IEditorSession
	{
	}
}
