/*
 * A general processing exception whose Type property reports its runtime class name, as ITypedItem
 * requires. Its constructors cover no message, a message, a message with a cause, and a cause
 * alone.
 */
using System;
using System.Runtime.CompilerServices;
using Diagnostics.Contracts;

namespace App.Exceptions
{
	internal class ProcessingException : Exception, ITypedItem
	{
		public string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetType().Name;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessingException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessingException(string message) : 
			base(message, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessingException(string message, Exception innerException) : 
			base(message, innerException)
		{
		}

		/// <summary>
		/// innerException must not be null, because its Message becomes this exception's message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessingException(Exception innerException) : 
			base(innerException.Message, innerException)
		{
		}
	}
}
