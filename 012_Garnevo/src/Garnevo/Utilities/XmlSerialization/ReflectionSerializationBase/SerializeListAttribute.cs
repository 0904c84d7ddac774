/*
 * Abstract base for list serialization attributes, holding an optional list node name, a flag for
 * whether that name was assigned, and an optional concrete list type.
 */
using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
	public abstract class SerializeListAttribute : SerializeAttributeBase
	{
		protected SerializeListAttribute()
		{
		}

		public bool ListNodeSet
		{
			get
			{
				return this.listNodeSet;
			}
			private set
			{
				this.listNodeSet = value;
			}
		}

		public string ListNodeName
		{
			get
			{
				return this._ListNodeName;
			}
			set
			{
				this._ListNodeName = value;
				// Any assignment, even of null, sets the flag, so ListNodeSet tells an assigned
				// name apart from one never assigned.
				this.ListNodeSet = true;
			}
		}

		public Type ActualListType
		{
			get
			{
				return this.actualListType;
			}
			set
			{
				this.actualListType = value;
			}
		}

		private string _ListNodeName;

		private bool listNodeSet;

		private Type actualListType;
	}
}
