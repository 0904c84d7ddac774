/*
 * An ApplicationException carrying only a message, whose Type property from the ITypedItem
 * interface always returns null.
 */
using Diagnostics.Contracts;
using System;
using System.Runtime.CompilerServices;

namespace Faults
{
	internal class TypedFault : ApplicationException, ITypedItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypedFault(string msg) : base(msg)
		{
		}

		public string Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}
	}
}
