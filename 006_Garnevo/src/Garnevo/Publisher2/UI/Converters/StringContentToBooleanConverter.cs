/*
 * Turns a string binding value into true when it has at least one character. It does this through
 * the base class's per-value hook.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.UI.Converters.Base;

namespace Garnevo.Publisher2.UI.Converters
{
    internal class StringContentToBooleanConverter : ToBooleanConverterBase
    {
        protected override bool ConvertSingle(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string throws on this cast. A null value gives false.
            var content = (string)value;
            return !string.IsNullOrEmpty(content);
        }

        /// <summary>
        /// Wraps a page in a one-item sequence, or returns an empty sequence when the page is a
        /// stub.
        /// </summary>
        private static IEnumerable<BookPage> FilterEmptyPages(BookPage value)
        {
            return value.IsStub ? new BookPage[0] : new[] { value };
        }
    }
}
