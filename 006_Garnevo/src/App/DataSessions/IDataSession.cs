/*
 * Disposable session that exposes its editor session as Data; dispose it once finished.
 */
namespace App.DataSessions
{
	internal interface IDataSession : System.IDisposable
	{
		Collections5.IEditorSession Data { get; }
	}
}
