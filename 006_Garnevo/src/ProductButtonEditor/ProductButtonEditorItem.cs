/*
 * Holds the settings of a product button in a content editor: orientation, four System.Drawing
 * colors, price-tag alpha and scale, click action, visibility flags and a UseGlobal switch, all as
 * plain settable properties. Construction passes straight to the base content editor item. A
 * static constructor builds the Product change arguments once. The overridden colors and minimum
 * sizes return default values.
 */
using System.Drawing;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using System;
using System.ComponentModel;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using App.Expressions;
using ProductButtons;
using CurrencyFormatting;
using Collections5;
using PublisherDataSchemas;
using BookPublisher.Schemas;

namespace ProductButtonEditor
{
    internal class ProductButtonEditorItem : Garnevo.Publisher2.ViewModels.ContentEditor.ContentEditorItemVM
    {
        /// <summary>
        /// Private and static, so only this class can read it. Each getter returns its type's
        /// default: the empty Color, 0, false, the enum's zero value or null.
        /// </summary>
        private static class ProductButtonDefaults
        {
            private static IEditorSession GetEditorSession() { return null; }
            private static DataSchemaNode StyleTree
            {
                get { return null; }
            }
            private static DataSchema GetDataSchema() { return null; }
            private static PublicationSchema Book
            {
                get { return null; }
            }
            public static ProductButtonOrientation Orientation
            {
                get { return default(ProductButtonOrientation); }
            }
            public static Color BasketColor
            {
                get { return default(Color); }
            }
            public static Color CircleColor
            {
                get { return default(Color); }
            }
            public static Color PriceTagColor
            {
                get { return default(Color); }
            }
            public static Color PriceColor
            {
                get { return default(Color); }
            }
            public static ProductButtonOnClickActionType OnClickActionType
            {
                get { return default(ProductButtonOnClickActionType); }
            }
            public static bool TagIsVisible
            {
                get { return default(bool); }
            }
            public static int PriceTagColorAlpha
            {
                get { return default(int); }
            }
            public static bool IsProductNameOnTagVisible
            {
                get { return default(bool); }
            }
            public static int PriceTagScalePercent
            {
                get { return default(int); }
            }
        }

        /// <summary>
        /// Built once per type and kept, so the same arguments object can be reused each time a
        /// change to Product is reported.
        /// </summary>
        public static readonly PropertyChangedEventArgs ProductChangedArgs;

        static ProductButtonEditorItem()
        {
            // The lambda selects Product, the property these arguments describe.
            ProductChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProductButtonEditorItem>(item => item.Product);
        }

        /// <summary>
        /// Both arguments go only to the base constructor. Every auto-property below therefore
        /// starts at its type's default, not at a ProductButtonDefaults value.
        /// </summary>
        public ProductButtonEditorItem(SchemaElements.SchemaElement pageEditorItem, string contentFolderPath) : base(pageEditorItem, contentFolderPath) { }

        /// <summary>
        /// This is System.Windows.Media.Color, not the System.Drawing.Color used by the button
        /// properties. Its default has every channel at zero.
        /// </summary>
        public override System.Windows.Media.Color AccentColor { get { return default(System.Windows.Media.Color); } }
        /// <summary>
        /// Both MinWidth and MinHeight return 0.0.
        /// </summary>
        public override double MinWidth { get { return default(double); } }

        public override double MinHeight { get { return default(double); } }

        public override System.Windows.Media.Color HighlightColor { get { return default(System.Windows.Media.Color); } }

        public ProductButtonSchema GetEditorContext()
        {
            return default(ProductButtonSchema);
        }

        public Item Product
        {
            get { return null; }
        }

        /// <summary>
        /// These auto-properties raise no change notification when set.
        /// </summary>
        public ProductButtonOrientation Orientation { get; set; }
        public Color BasketColor { get; set; }
        public Color CircleColor { get; set; }
        public Color PriceTagColor { get; set; }
        public Color PriceColor { get; set; }

        public ProductButtonOnClickActionType OnClickActionType { get; set; }
        public bool IsProductNameOnTagVisible { get; set; }

        /// <summary>
        /// The setters enforce no range, so a value such as 300 or -5 is stored as given.
        /// </summary>
        public int PriceTagColorAlpha { get; set; }
        public int PriceTagScalePercent { get; set; }

        public Boolean TagIsVisible { get; set; }

        public bool UseGlobal { get; set; }

        /// <summary>
        /// Returns null, so a caller must handle a missing format.
        /// </summary>
        public ICurrencyFormat Currency { get { return null; } }

        /// <summary>
        /// Returns true for any argument, including null.
        /// </summary>
        private bool IsValidProduct(Item a) { return true; }

        /// <summary>
        /// The body is empty, so a call here does nothing.
        /// </summary>
        protected override void onPropertyChanged(PropertyChangedEventArgs a) { }
    }
}
