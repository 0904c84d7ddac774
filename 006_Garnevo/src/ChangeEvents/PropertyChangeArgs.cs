/*
 * Extends the standard property-change event arguments with the type of the changed property,
 * which is set once in the constructor and is read-only afterwards.
 */
using System;
using System.ComponentModel;

namespace ChangeEvents
{
  public class PropertyChangeArgs : PropertyChangedEventArgs
  {
    private Type propertyType;

    public PropertyChangeArgs(string propertyName, Type propertyType)
      : base(propertyName)
    {
      PropertyType = propertyType;
    }

    public Type PropertyType
    {
      get { return propertyType; }

      private set
      {
        propertyType = value;
      }
    }
  }
}
