/*
 * Defines a versioned document that is read and written as a "DataSchemaFilter" tree node carrying
 * two lists of filter properties, stored as "IncludedProperty" and "ExcludedProperty" child nodes.
 * Each FilterProperty stores a name, a condition string and a contains-matching flag as node
 * fields. The public lists are exposed as read-only sequences, and the private accessors cast them
 * back to IList so they can be changed in place.
 */
using System;
using System.Collections.Generic;
using DocumentVersions;
using Garnevo.Utilities.XmlSerialization;
using Permissions2;

namespace DataSchemaFilters
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchemaFilter")]
	class DataSchemaFilter : VersionedDocument
	{
		/// <summary>
		/// ActualListType names List&lt;FilterProperty&gt;, a type that satisfies the IList cast in
		/// _includedProperties.
		/// </summary>
		[ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<FilterProperty>),
			 AlternateTreeNodeName = "IncludedProperty")]
		public IEnumerable<FilterProperty> IncludedProperties { get; private set; }

		[ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<FilterProperty>),
			 AlternateTreeNodeName = "ExcludedProperty")]
		public IEnumerable<FilterProperty> ExcludedProperties { get; private set; }

		/// <summary>
		/// Casting a null IncludedProperties yields null rather than throwing, while a sequence
		/// that is not an IList throws InvalidCastException.
		/// </summary>
		private IList<FilterProperty> _includedProperties
		{
			get { return (IList<FilterProperty>)IncludedProperties; }
		}

		private IList<FilterProperty> _excludedProperties
		{
			get { return (IList<FilterProperty>)ExcludedProperties; }
		}

		public bool IsEmpty { get { return true; } }

		public void ValidateContext(IPermissionChecker format)
		{	
		}

		public bool MatchesPropertyName(string property)
		{
			return true;
		}

		public void AddIncludedProperty(FilterProperty prop)
		{
		}

		public void AddExcludedProperty(FilterProperty prop)
		{
		}

		private bool isCategorySchema(string propertyName)
		{			
				return true;
		}

		private bool isImageDataSchema(string v)
		{			
				return true;
		}

		private void TryFindAndSetDescendent(IList<FilterProperty> propertyGroup, IPermissionChecker format)
		{
		}

		[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FilterProperty")]
		public class FilterProperty
		{
			[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
			public string Name { get; private set; }
			[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Condition")]
			public string Condition { get; private set; }
			[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ContainsMatching")]
			public bool ContainsMatching { get; private set; }

			public bool IsMatch { get { return true; } }
			
			public bool MatchesName(string actualValue)
			{
				return true;
			}		

			/// <summary>
			/// Passing true to Obsolete turns any compiled call into an error, so code cannot call
			/// this constructor directly, though reflection can still invoke it.
			/// </summary>
			[Obsolete("For serialization only.", true)]
			public FilterProperty()
			{				
			}

			public FilterProperty(string name, string value = null, bool isContains = false)
			{
			}
		}
	}
}
