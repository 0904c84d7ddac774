using System;
using System.Globalization;
using System.Windows.Data;
using MarkupBindingExtensions;

namespace Garnevo.Publisher2.UI.Helpers
{
    /// <summary>
    /// Markup extension over a resource string with one placeholder: the text is formatted with a
    /// count, which may be a constant or a binding.
    /// </summary>
    public abstract class ResourceStringExtension : MarkupBindingBase
    {
        protected ResourceStringExtension(object count, string text)
        {
            Count = count;
            Text = text;
        }

        protected ResourceStringExtension()
        {
        }

        public object Count { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// A one-way binding to the count (a constant becomes the binding's source) that yields the
        /// text formatted with it.
        /// </summary>
        protected Binding CreateBinding()
        {
            Binding binding = Count as Binding ?? new Binding { Source = Count };
            binding.Mode = BindingMode.OneWay;
            binding.Converter = new FormatConverter(Text);
            return binding;
        }

        private sealed class FormatConverter : IValueConverter
        {
            private readonly string text;

            public FormatConverter(string text)
            {
                this.text = text;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return string.Format(culture, text ?? string.Empty, value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
