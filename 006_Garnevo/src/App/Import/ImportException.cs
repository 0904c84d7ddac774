/*
 * Root of a chain of import exceptions. Type is virtual and returns the runtime class name, and
 * UnsupportedFormatException and then CorruptPdfException derive from it and override Type.
 */
using System;
using System.Runtime.CompilerServices;
using Diagnostics.Contracts;

namespace App.Import
{
	internal class ImportException : Exception, ITypedItem
	{
		public virtual string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetType().Name;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImportException(string message) : 
			base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImportException(string message, Exception inner) : 
			base(message, inner)
		{
		}
	}
}
