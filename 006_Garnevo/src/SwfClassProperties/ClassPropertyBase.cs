#pragma warning disable
namespace SwfClassProperties
{
    using SwfBase;
    using SwfBinding;

    /// <summary>
    /// Represents a SWF property associated with a class.
    /// </summary>
    internal abstract class ClassPropertyBase : SwfPropertyBase
    {
        /// <summary>
        /// Gets the qualified class name associated with the value.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "ClassName")]
        public string ClassName
        {
            // Read from the "ClassName" node field; unlike EmbedClassName, this names the class
            // tied to the value itself.
            get;
            protected set;
        }

        #region Creation

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassPropertyBase" /> class.
        /// </summary>
        protected ClassPropertyBase()
        {
        }

        #endregion Creation
    }
}
#pragma warning restore
