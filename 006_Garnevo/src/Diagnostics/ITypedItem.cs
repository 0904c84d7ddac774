namespace Diagnostics.Contracts
{
	/// <summary>
	/// An exception that names its own error type: the same contract as ___codefort.ITypedException,
	/// under the name these exceptions use.
	/// </summary>
	internal interface ITypedItem : ___codefort.ITypedException
	{
	}
}
