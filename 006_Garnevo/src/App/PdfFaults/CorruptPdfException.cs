using System;
using System.Runtime.CompilerServices;
using App.ImportFaults;

namespace App.PdfFaults
{
	/// <summary>
	/// Narrows UnsupportedFormatException to PDF input and passes the message and cause up to
	/// ImportException. For instances of this class, Type returns "CorruptPdfException", the
	/// runtime class name.
	/// </summary>
	internal class CorruptPdfException : UnsupportedFormatException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CorruptPdfException(string message) : 
			base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CorruptPdfException(string message, Exception inner) : 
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
