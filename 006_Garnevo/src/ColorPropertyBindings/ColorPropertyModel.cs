using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using App.Expressions;
using App.Styles;
using Configuration.ColorSettings;
using Domain.Events;
using IntegerProperties;
using Localization.Model;

namespace ColorPropertyBindings
{
    /// <summary>
    /// Represents a color style value, optionally combined with an alpha amount.
    /// </summary>
    internal class ColorPropertyModel : LocalizableItem, IStyleValue
    {
        /// <summary>
        /// Static metadata for the value of <see cref="Value"/> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs ValueChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ColorPropertyModel>((Expression<Func<ColorPropertyModel, object>>)(a => a.Value));

        /// <summary>
        /// The actual value of the color.
        /// </summary>
        private Color color;

        /// <summary>
        /// The alpha amount.
        /// </summary>
        private int alpha;

        /// <summary>
        /// Readonly, so these references are fixed at construction and stay the same for the
        /// lifetime of the model.
        /// </summary>
        private readonly ColorProperty colorProperty;
        private readonly IntegerProperty alphaProperty;
        private readonly bool isDynamic;

        /// <summary>
        /// The model has no source property of its own.
        /// </summary>
        public ColorPropertyModel()
            : base(null)
        {
        }


        /// <summary>
        /// Gets or sets the value of this <see cref="ColorPropertyModel"/>.
        /// </summary>
        /// <value>The value.</value>
        public object Value
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets a value indicating whether the alpha amount affects the color.
        /// </summary>
        /// <value><see langword="true" />.</value>
        public bool UseAlpha
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ColorPropertyModel"/> is undefined.
        /// </summary>
        /// <value>
        ///   <c>true</c> if undefined; otherwise, <c>false</c>.
        /// </value>
        public bool IsUndefined
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the color depends
        /// on a filter and users specified color.
        /// </summary>
        /// <value><c>true</c>.</value>
        public bool UseFilter
        {
            get { return true; }
        }

        /// <summary>
        /// Resets all color values of the <see cref="ColorPropertyModel"/> instance.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// Applies the color value.
        /// </summary>
        public void Apply()
        {
        }

        // IStyleValue reads the source as a property; LocalizableItem gives it by GetSource().
        ConfigModel.ConfigProperty IStyleValue.GetSource => GetSource();

        /// <summary>
        /// The sender/ValueChangedEventArgs signature lets this method be attached as a handler for
        /// a value-changed event.
        /// </summary>
        private void OnColorValueChanged(object sender, ValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Has the same handler signature as OnColorValueChanged, so the colour and the alpha
        /// amount can be observed separately.
        /// </summary>
        private void OnAlphaValueChanged(object sender, ValueChangedEventArgs e)
        {
        }
    }
}
