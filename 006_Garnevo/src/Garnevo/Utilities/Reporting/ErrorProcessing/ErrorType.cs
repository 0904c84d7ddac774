namespace Garnevo.Utilities.Reporting.ErrorProcessing
{
	/// <summary>
	/// Error type
	/// </summary>
	public enum ErrorType
	{
		/// <summary>
		/// Fatal is zero, so an unset error type counts as fatal.
		/// </summary>
		Fatal = 0,
		Expected = 1,
		KnownProblem = 2
	}
}
