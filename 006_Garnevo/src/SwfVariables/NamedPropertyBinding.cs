#pragma warning disable
namespace SwfVariables
{
    using System;
    using ContainerModels;
    using SwfBinding;
    using ConfigModel;
    using SwfElements;

    /// <summary>
    ///   Implements a named property binding.
    /// </summary>
    internal class NamedPropertyBinding : PropertyBinding
    {
        /// <summary>
        /// Starts out empty, and the setter is private, so Label and Format give an empty label
        /// unless it is set inside this class.
        /// </summary>
        private string label = string.Empty;

        /// <summary>
        ///   Initializes a new instance of the NamedPropertyBinding class.
        /// </summary>
        public NamedPropertyBinding(ConfigProperty descriptor_, SwfElement writer_)
            : base(descriptor_, writer_)
        {
        }

        /// <summary>
        /// Gets the label of the binding.
        /// </summary>
        public string Label
        {
            get { return label; }
            private set { label = value; }
        }

        /// <summary>
        /// Gets the container node holding the label.
        /// </summary>
        public ContainerNodeBase Format
        {
            get
            {
                string v_ = label;
                // A new node is built on each read, so two reads never return the same instance;
                // it always uses the "about:blank" URI and "UTF8".
                return new ContainerNodeBase(
                    new Uri("about:blank"),
                    v_,
                    "UTF8"
                    );
            }
        }
    }
}
