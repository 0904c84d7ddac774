/*
 * Serializable tree node written under the name "DataSchema". Its constructor binds three private
 * EventHandler fields to static handlers and starts an empty entry list. The handlers have empty
 * bodies, so invoking them does nothing. The nested LocalesInfo type is its own serializable node
 * with no members.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema")]
    internal class DataSchema3 : DataSchemaBase
    {
        #region Constructors
        public DataSchema3()
        {
            // Binding the handlers here keeps the three fields non-null for any caller that
            // invokes them.
            Loaded = OnLoaded;
            Changed = OnChanged;
            Saved = OnSaved;

            // Created here so the list is never null for an instance made through this
            // constructor.
            schemaEntries = new List<SchemaStoreEntry>();
        }
        #endregion

        #region Eventhandlers
        private static void OnLoaded(object sender, EventArgs e)
        {
        }

        private static void OnChanged(object sender, EventArgs e)
        {
        }

        private static void OnSaved(object sender, EventArgs e)
        {
        }
        #endregion

        #region Inner types
        [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "LocalesInfo")]
        internal class LocalesInfo
        {
        }
        #endregion

        private EventHandler Loaded, Changed, Saved;
        private List<SchemaStoreEntry> schemaEntries;
    }
}
