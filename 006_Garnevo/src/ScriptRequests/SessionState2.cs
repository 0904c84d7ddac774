namespace ScriptRequests
{
	/// <summary>
	/// Waits for the answer to a request sent to a publication's script (a waiting request of
	/// PublicationHelpers2).
	/// </summary>
	internal class SessionState2
	{
	}
}
