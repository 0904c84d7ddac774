/*
 * Builds a FlowDocument from a bound value. A sequence of strings becomes one paragraph with line
 * breaks between lines, an existing FlowDocument passes through unchanged, and any other value is
 * wrapped as one text run. Converting back yields null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Data;
using System.Windows.Markup;

namespace DocumentConverters {
    internal class FlowDocumentConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            IEnumerable<string> strings = value as IEnumerable<string>;
            if ((object) strings == null) {
                // A value that is neither a document nor a string reaches Run as null, because the
                // as cast fails.
                return (value is FlowDocument) ? value : new FlowDocument((new Paragraph((new Run(value as string)) as Inline)) as Block);
            }
            FlowDocument document = new FlowDocument();
            Paragraph paragraph = new Paragraph();
            foreach (string line in strings) {
                // Breaks go only between lines, so {"a", "b"} yields a, LineBreak, b with no
                // trailing break.
                if (paragraph.Inlines.Count > 0) {
                    paragraph.Inlines.Add(new LineBreak());
                }
                paragraph.Inlines.Add(new Run(line));
            }
            document.Blocks.Add(paragraph);
            return document;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }
}
