namespace Collections5
{
	/// <summary>
	/// The project data an editor works on while a session is open (IDataSession.Data,
	/// IProjectHost.Options); the editors and exporters take it to reach that data.
	/// </summary>
	internal interface IEditorSession
	{
		/// <summary>
		/// The pages of the book the session holds; null when it holds none.
		/// </summary>
		System.Collections.Generic.IEnumerable<Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage> BookPages { get; }
	}
}
