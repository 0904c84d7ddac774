using System.Windows;

namespace PageSourceNodes
{
    using System;
    using System.CodeDom;
    using System.Drawing;

    using Garnevo.Utilities;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    using PageSourceModels;

    /// <summary>
    /// Uses the same "PageSource" node name as the base, so stored records keep one element name
    /// whichever type wrote them.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "PageSource")]
    internal class PageSource : PageSourceBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSource" /> class.
        /// </summary>
        /// <remarks>
        /// THIS CONSTRUCTOR IS ONLY FOR SERIALIZATION PURPOSES
        /// </remarks>
        [Obsolete("Serialization purposes only", true)]
        public PageSource()
            : base(null, null, new Size(188, 188))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSource"/> class.
        /// </summary>
        /// <param name="originalImageSize"></param>
        public PageSource(Size originalImageSize)
            : base(null, null, originalImageSize)
        {

        }

        #endregion
    }
}
