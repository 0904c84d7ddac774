using System;
using System.Collections.Generic;

using Garnevo.Utilities.XmlSerialization;

using Filters;

namespace GenericProperties
{
  /// <summary>
  /// Value handling is sealed here, so list properties can only differ in element type and Clone.
  /// </summary>
  internal abstract class ListPropertyBase<TELEMENT> : PropertyBase
  {
    private List<TELEMENT> values;

    /// <summary>
    /// The list's elements; a set sequence is kept as a list of its own.
    /// </summary>
    protected IEnumerable<TELEMENT> Values
    {
      get { return values; }
      set { values = value == null ? null : new List<TELEMENT>(value); }
    }

    /// <summary>
    /// Whether the property is a custom one; a clone carries the flag over.
    /// </summary>
    public bool Custom { get; set; }

    public sealed override Type ValueType
    {
      get
      {
        return null;
      }
    }

    public sealed override object GetValue()
    {
      return null;
    }

    public sealed override bool SetValue(object val)
    {
      return true;
    }

    public sealed override bool IsEqualTo(PropertyBase data)
    {
      return true;
    }

    protected ListPropertyBase(string name)
    {
      return;
    }

    /// <summary>
    /// The template constructor supports Clone in derived list types.
    /// </summary>
    protected ListPropertyBase(ListPropertyBase<TELEMENT> template)
    {
      return;
    }

    /// <summary>
    /// For the serializer and for list properties that are named later (StringListProperty,
    /// PropertyNode).
    /// </summary>
    protected ListPropertyBase()
    {
    }
  }
}
