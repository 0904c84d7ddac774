/*
 * Holds ConfigEntry key/value pairs in a list that the constructor creates before handing the
 * element to LoadFromElement. LoadFromElement and AddEntry have empty bodies, so the list stays
 * empty; LookupValue and ResolveValue return null for any input, and IsMatch returns true.
 */
using System.Collections.Generic;
using System.Xml;

namespace App.Configuration2
{
    class XmlSettingsReader
    {
        private List<ConfigEntry> entries;

        public XmlSettingsReader(XmlElement element)
        {
            // Created first so the list is non-null by the time LoadFromElement runs.
            this.entries = new List<ConfigEntry>();
            this.LoadFromElement(element);
        }

        public void LoadFromElement(XmlElement element)
        {
        }

        private string ResolveValue(string value)
        {
            return null;
        }

        public void AddEntry(string key, string value)
        {
        }

        public string LookupValue(string key, List<XmlElement> sourceContext)
        {
            return null;
        }

        private bool IsMatch(string key, XmlElement element)
        {
            return true;
        }

        private class ConfigEntry
        {
            public string Key;
            public string Value;

            public ConfigEntry(string key, string value)
            {
                this.Key = key;
                this.Value = value;
            }
        }
    }
}
