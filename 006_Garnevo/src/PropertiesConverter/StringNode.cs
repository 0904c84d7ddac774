using ConfigModel;

namespace PropertiesConverter
{
    /// <summary>
    /// A text argument made for a configuration property (SwfProperties2.SwfProperty.CanApply
    /// adds one per property it matches).
    /// </summary>
    internal class StringNode
    {
        public StringNode(string text, ConfigProperty property)
        {
            Text = text;
            Property = property;
        }

        public string Text { get; private set; }

        public ConfigProperty Property { get; private set; }
    }
}
