/*
 * Narrows ImportException to unsupported input formats and passes the message and cause straight
 * to it. Its Type override gives the same result as the base getter, the runtime class name, such
 * as "CorruptPdfException" for that subclass.
 */
using System;
using System.Runtime.CompilerServices;
using App.Import;

namespace App.ImportFaults
{
	internal class UnsupportedFormatException : ImportException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnsupportedFormatException(string message) : 
			base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnsupportedFormatException(string message, Exception inner) : 
			base(message, inner)
		{
		}

		public override string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetType().Name;
			}
		}
	}
}
