using System;

namespace App.Sessions.Secrets
{
    /// <summary>
    /// Names the SWF property that a configuration property's interface stands for (read by
    /// SwfProperties2.SwfProperty.CanApply).
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    internal class SwfPropertyAttribute : Attribute
    {
        public SwfPropertyAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
