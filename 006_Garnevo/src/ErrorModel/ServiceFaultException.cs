/*
 * A message-only exception whose Type reports the assembly-qualified name of its runtime class.
 */
using Diagnostics.Contracts;
using System;

namespace ErrorModel
{
	internal class ServiceFaultException : Exception, ITypedItem
	{
		public string Type
		{
			get
			{
				return base.GetType().AssemblyQualifiedName;
			}
		}

		public ServiceFaultException(string message)
			: base(message)
		{
		}
	}
}
