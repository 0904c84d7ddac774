namespace Garnevo.Publisher2.UI.Converters
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Data;

    /// <summary>
    /// The file validation converter.
    /// </summary>
    internal class FileValidationConverter : IValueConverter
    {
        /// <summary>
        /// Converts.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="targetType">
        /// The target type.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// The Converts.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null for any value, so a binding through this converter receives no
            // validation result.
            return null;
        }

        /// <summary>
        /// The convert back.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="targetType">
        /// The target type.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <returns>
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null for every input; any two-way binding through it pushes null to the
            // source.
            return null;
        }

        /// <summary>
        /// Nested helper for inspecting an SWF file's header through its FileInfo.
        /// </summary>
        internal class SwfFileChecker
        {
            /// <summary>
            /// Nullable so an unchecked file can be told apart from a checked one.
            /// </summary>
            private bool? isOldSwf;

            private readonly FileInfo fileInfo;

            public bool IsOldSwf
            {
                get
                {
                    // Currently reports every file as an old SWF, whatever FileInfo was passed in.
                    return true;
                }
            }

            public SwfFileChecker(FileInfo info)
            {
            }
            
        }
    }
}
