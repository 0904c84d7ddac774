using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.AppSettings
{
    partial class UserPreferences
    {
        private IEnumerable<LocalSettingEntry> localSetting = new List<LocalSettingEntry>();

        /// <summary>
        /// Settings kept under an identifier (read through UserSettings.SettingsStore).
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<LocalSettingEntry>))]
        public IEnumerable<LocalSettingEntry> LocalSetting
        {
            get { return localSetting; }
            private set { localSetting = value ?? new List<LocalSettingEntry>(); }
        }

        /// <summary>
        /// One setting: its identifier and the value it has when nothing else is set.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LocalSetting")]
        public class LocalSettingEntry
        {
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Identifier")]
            public string Identifier { get; set; }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultValue")]
            public string DefaultValue { get; set; }
        }
    }
}
