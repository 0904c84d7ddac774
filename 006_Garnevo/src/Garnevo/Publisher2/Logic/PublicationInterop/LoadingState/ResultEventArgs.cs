using System;

namespace Garnevo.Publisher2.Logic.PublicationInterop.LoadingState
{
	/// <summary>
	/// Carries the value a publication's script returned with its callback.
	/// </summary>
	internal class ResultEventArgs<T> : EventArgs
	{
		public ResultEventArgs(T result)
		{
			Result = result;
		}

		public T Result { get; private set; }
	}
}
