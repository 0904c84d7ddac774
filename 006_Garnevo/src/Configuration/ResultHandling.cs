namespace Messaging7
{
	/// <summary>
	/// How serious a result handed to an IResultHandler is.
	/// </summary>
	internal enum AuditSeverity
	{
	}
}

namespace ResultHandling
{
	/// <summary>
	/// The outcome an IResultHandler keeps for the last result it processed.
	/// </summary>
	internal class HandlingResult
	{
	}
}
