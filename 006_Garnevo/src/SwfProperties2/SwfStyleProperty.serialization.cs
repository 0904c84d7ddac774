using System;
using System.Collections.Generic;
using System.Linq;
using App.Sessions.Secrets;
using ConfigModel;
using TypeReflectionExtensions;
using Garnevo.Utilities.XmlSerialization;
using PropertiesConverter;
using SwfBinding;
using SwfClassProperties;

namespace SwfProperties2
{
    /// <summary>
    /// Serialized under the same tree node name "SwfProperty" as FilterProperty.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfProperty")]
    internal class SwfProperty : ClassPropertyBase
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsStyle")]
        public virtual bool IsStyle
        {
            get { return true; }
            protected set {}
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FilterState")]
        public string FilterState { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Arguments")]
        public string Arguments { get; protected set; }

        public IEnumerable<string> GetFilterNames()
        {
            return null;
        }

        public bool HasFilter(string name)
        {
            return true;
        }

        public string ReadArgument(string name)
        {
            return null;
        }

        protected override bool Matches2(PropertyBinding binding)
        {
            return true;
        }

        /// <summary>
        /// Appends one bracketed argument per matching property, in allProps order, and always
        /// returns true. Existing entries in args are kept.
        /// </summary>
        public virtual bool CanApply(IEnumerable<ConfigProperty> allProps, IEnumerable<SwfProperties.SwfProperty> allSwfProps, ICollection<StringNode> args)
        {
            foreach (var prop in allProps)
            {
                var propName = prop.Type.GetInterfaceAttribute<SwfPropertyAttribute>().PropertyName;
                // Matching ignores case. SingleOrDefault throws if two SWF properties differ only
                // by case, and gives null when none match.
                var swfProp = allSwfProps.SingleOrDefault(candidate => String.Equals(candidate.Type, propName,
                                                                                StringComparison.InvariantCultureIgnoreCase));

                if (swfProp != null)
                {
                    // The SWF property's own Type spelling goes in the brackets. For example,
                    // propName "width" matching Type "Width" yields "[Width]".
                    args.Add(new StringNode(String.Format("[{0}]", swfProp.Type), prop));
                }
            }

            return true;
        }
    }
}
