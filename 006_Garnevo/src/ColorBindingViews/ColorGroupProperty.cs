using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using App.Expressions;
using App.Styles;
using ItemViewModels;
using Localization.Model;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;

namespace ColorBindingViews
{
    /// <summary>
    /// Represents a group of color properties sharing one presentation value.
    /// </summary>
    internal class ColorGroupProperty : LocalizableItem
    {
        /// <summary>
        /// Static metadata for the value of <see cref="ColorProperties"/> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs ColorPropertiesChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ColorGroupProperty>((Expression<Func<ColorGroupProperty, object>>)(a => a.ColorProperties));

        /// <summary>
        /// The color properties belonging to this collection.
        /// </summary>
        private IEnumerable<ItemViewModel> colorProperties;

        /// <summary>
        /// Static metadata for the value of <see cref="PresentationValue"/> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs PresentationValueChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ColorGroupProperty>((Expression<Func<ColorGroupProperty, object>>)(p => p.PresentationValue));

        /// <summary>
        /// The value presented for the <see cref="ColorProperties"/>.
        /// </summary>
        private ItemViewModel presentationValue;

        /// <summary>
        /// Static metadata for the value of <see cref="TransferToSource"/> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs TransferChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ColorGroupProperty>((Expression<Func<ColorGroupProperty, object>>)(a => a.TransferToSource));

        /// <summary>
        /// A reference to the actual <see cref="TargetColorProperty"/>.
        /// </summary>
        private IStyleValue targetColorProperty;

        /// <summary>
        /// The child properties.
        /// </summary>
        private IEnumerable<LocalizableItem> childProperties;

        /// <summary>
        /// The model has no source property of its own.
        /// </summary>
        public ColorGroupProperty()
            : base(null)
        {
        }

        /// <summary>
        /// Gets the target color property.
        /// </summary>
        /// <value>The target color property.</value>
        [LocalizableChild]
        public IStyleValue TargetColorProperty
        {
            get { return null; }
            // The private setter means only this class can replace the target; callers can read it
            // but not assign it.
            private set { }
        }

        /// <summary>
        /// Gets the child properties.
        /// </summary>
        /// <value>The child properties.</value>
        [LocalizableChildList]
        public IEnumerable<LocalizableItem> ChildProperties
        {
            get { return null; }
            // The private setter means the child list can only be replaced from inside this class.
            private set { }
        }

        /// <summary>
        /// Gets the color properties.
        /// </summary>
        /// <value>The color properties.</value>
        public IEnumerable<ItemViewModel> ColorProperties
        {
            get { return null; }
        }

        /// <summary>
        /// Gets or sets the presentation value, used when presenting the color in the UI.
        /// </summary>
        /// <value>The color presentation value.</value>
        public ItemViewModel PresentationValue
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets a value indicating whether changes are transferred to <see cref="ColorProperties" />.
        /// </summary>
        /// <value><see langword="true" />.</value>
        public bool TransferToSource
        {
            get { return true; }
        }

        /// <summary>
        /// The (object, EventArgs) signature lets this method be attached to any plain EventHandler
        /// event.
        /// </summary>
        private void OnTransferToChildren(object sender, EventArgs e)
        {
        }

        private void InitializePresentationValue()
        {
        }

        /// <inheritdoc cref="LocalizableItem.onDispose" />
        protected override void onDispose(bool disposing)
        {
        }

        private bool IsBackgroundColorProperty(LocalizableItem property)
        {
            return true;
        }

        private bool IsBorderColorProperty(LocalizableItem property)
        {
            return true;
        }
    }
}
