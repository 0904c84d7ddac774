using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace ObjectConversion
{
    /// <summary>
    /// Stores a dictionary of named byte arrays as one field: name and data in base64, "name:data"
    /// pairs separated by semicolons.
    /// </summary>
    internal class ObjectConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            var resources = actualValue as Dictionary<string, byte[]>;
            if (resources == null)
                return null;
            return string.Join(";", resources.Select(pair => Convert.ToBase64String(Encoding.UTF8.GetBytes(pair.Key)) + ":" + Convert.ToBase64String(pair.Value ?? new byte[0])));
        }

        public object ConvertFromString(string serializedValue)
        {
            var resources = new Dictionary<string, byte[]>();
            if (string.IsNullOrEmpty(serializedValue))
                return resources;
            foreach (string pair in serializedValue.Split(';'))
            {
                string[] parts = pair.Split(':');
                resources[Encoding.UTF8.GetString(Convert.FromBase64String(parts[0]))] = Convert.FromBase64String(parts[1]);
            }
            return resources;
        }
    }
}
