/*
 * Holds a product button element's settings: the linked product identifier, a flag, the price tag
 * scale, the colours, orientation, click action and tag visibility. The price tag scale is kept as
 * a whole percentage, and GetScale turns it into a factor. Whether children may be attached
 * follows the base class's CanEditChildren flag. The style and layout property getters all return
 * null.
 */
namespace ProductButtons
{
    using System.Drawing;
    using Configuration.ColorSettings;
    using Configuration.ListProperties;
    using Configuration.Properties2;
    using IntegerProperties;
    using Garnevo.Publisher2.Data.Model.Schemas.Types;
    using SchemaElements;
    using Serialization.Configuration;

    /// <summary>
    /// Product button element on a page
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    internal class ProductButtonSchema : SchemaElement
    {
        #region Private Fields

        /// <summary>
        /// Starts at 100, so GetScale gives 1.0 until another percentage is set.
        /// </summary>
        private int _scalePercent = 100;

        private string _productId;

        private bool _productIdHidden;

        #endregion

        #region Inherited

        public override bool CanAttachChild()
        {
            // CanEditChildren defaults to true in SchemaElement, so attaching is allowed until
            // that flag is cleared.
            return CanEditChildren;
        }

        #endregion

        /// <summary>
        /// Gets or sets the price tag scale (percentage)
        /// </summary>
        public int PriceTagScalePercent
        {
            get
            {
                return _scalePercent;
            }

            set
            {
                // Assigning the current value again leaves the field untouched and raises no
                // notification.
                if (_scalePercent != value)
                {
                    _scalePercent = value;
                    OnPropertyChanged("PriceTagScalePercent");                    
                }
            }
        }

        #region Product Element

        /// <summary>
        /// Gets the identifier of the linked product
        /// </summary>
        public string GetLabelText()
        {
            // Null until SetLabelText stores a value.
            return _productId;
        }

        /// <summary>
        /// Sets the identifier of the linked product
        /// </summary>
        public void SetLabelText(string value)
        {
            // Unlike PriceTagScalePercent, this setter raises no change notification.
            _productId = value;
        }

        public bool IsLabelEnabled()
        {
            // Returns whatever SetLabelEnabled last stored, which is false by default.
            return _productIdHidden;
        }

        public void SetLabelEnabled(bool value)
        {
            _productIdHidden = value;
        }

        /// <summary>
        /// These auto-properties raise no change notification when assigned.
        /// </summary>
        public ProductButtonOrientation Orientation { get; set; }

        public Color BasketColor { get; set; }

        public Color CircleColor { get; set; }

        public Color PriceTagColor { get; set; }

        public Color PriceColor { get; set; }

        public ProductButtonOnClickActionType OnClickActionType { get; set; }

        public bool TagIsVisible { get; set; }

        public int PriceTagColorAlpha { get; set; }

        public bool IsProductNameOnTagVisible { get; set; }

        #endregion Product Element

        /// <summary>
        /// Gets the price tag scale as a factor
        /// </summary>
        public double GetScale()
        {
            // The divisor 100.0 forces floating-point division, so 150 gives 1.5 and 50 gives 0.5
            // rather than 0.
            return PriceTagScalePercent / 100.0;
        }

        /// <summary>
        /// Each of these getters returns null, so callers must treat null as no property being
        /// present.
        /// </summary>
        public MemberListProperty GetBorderStyle()
        {
            return null;
        }

        public BooleanProperty GetBackground()
        {
            return null;
        }

        public ColorProperty GetTextFont()
        {
            return null;
        }

        public ColorProperty GetHighlightFont()
        {
            return null;
        }

        public ColorProperty GetIconFont()
        {
            return null;
        }

        public ColorProperty GetSubtitleFont()
        {
            return null;
        }

        public MemberListProperty GetShadowStyle()
        {
            return null;
        }

        public BooleanProperty GetFillBrush()
        {
            return null;
        }

        public IntegerProperty GetLinePen()
        {
            return null;
        }

        public DimensionProperty GetImageSource()
        {
            return null;
        }

        public BooleanProperty GetMarginInsets()
        {
            return null;
        }

        protected override SchemaElement CreateCopy()
        {
            // The new instance holds only default values, with a scale of 100, a null product
            // identifier and default colours; SchemaElement.Clone copies values instead.
            return new ProductButtonSchema();
        }
    }
}
