using System;
using System.Collections.Generic;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Takes the values of a schema's properties over to where they are shown.
    /// </summary>
    internal interface IPropertyHost
    {
        bool SetPropertyValue(IDataProperty property);
    }

    /// <summary>
    /// Where a book or page meets the publication preview: the property values it was given, the
    /// callbacks the preview may make, and whether changes are passed on right now.
    /// </summary>
    internal class SchemaHost : IPropertyHost
    {
        private readonly Dictionary<string, Func<FlashCallbackData, bool>> callbacks = new Dictionary<string, Func<FlashCallbackData, bool>>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private bool notificationsSuspended;

        public IDictionary<string, object> Values
        {
            get { return values; }
        }

        public void SetNotificationsSuspended(bool suspended)
        {
            notificationsSuspended = suspended;
        }

        public bool AreNotificationsSuspended()
        {
            return notificationsSuspended;
        }

        public void RegisterCallback(string functionName, Func<FlashCallbackData, bool> callback)
        {
            callbacks[functionName] = callback;
        }

        /// <summary>
        /// Runs the callback registered for the function the preview called; false when there is
        /// none or it did not handle the call.
        /// </summary>
        public bool OnCallback(FlashCallbackData data)
        {
            Func<FlashCallbackData, bool> callback;
            return callbacks.TryGetValue(data.FunctionName, out callback) && callback(data);
        }

        public bool SetPropertyValue(IDataProperty property)
        {
            values[((IFileProperty)property).Name] = property.GetValue();
            return true;
        }
    }
}
