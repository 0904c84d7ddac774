using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Core;

namespace Garnevo.Publisher2.Projects.PublicationsCache
{
	/// <summary>
	/// An exception that signals that the publishing was stopped deliberately 
	/// and not due to an actual problem. Passes the nessessary state messages for a gracefull abort of publishing. 
	/// </summary>
	[Serializable]
	public class PublishInterruptedException : Exception
	{
		public PublishInterruptedException(){}

		/// <summary>
		/// Callers can catch this type to tell an intended stop apart from a real publishing
		/// failure.
		/// </summary>
		public PublishInterruptedException(string message)
			: base(message){}

		public PublishInterruptedException(string message, Exception inner)
			: base(message, inner){}

		/// <summary>
		/// This constructor lets the exception be rebuilt when it is deserialized, which the
		/// Serializable attribute depends on.
		/// </summary>
		protected PublishInterruptedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
