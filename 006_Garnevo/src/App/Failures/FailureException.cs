/*
 * An ApplicationException-based failure that carries a message and an optional cause. Type returns
 * the runtime class name, so a subclass reports its own name rather than FailureException.
 */
using System;
using System.Runtime.CompilerServices;
using Diagnostics.Contracts;

namespace App.Failures
{
	internal class FailureException : ApplicationException, ITypedItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FailureException(string message) : 
			base(message, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FailureException(string message, Exception innerException) : 
			base(message, innerException)
		{
		}

		public string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetType().Name;
			}
		}
	}
}
