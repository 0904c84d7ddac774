/*
 * Holds a single font fixed at construction; the private setter means the selection can't change
 * afterwards.
 */
using Fonts.Metadata;
using System.Diagnostics;

namespace FontSelectionModels
{
    class FontSelectionModel
    {
        private SwfFontInfo _currentFont;

        public SwfFontInfo CurrentFont
        {
            get { return _currentFont; }
            private set { _currentFont = value; }
        }

        [DebuggerStepThrough]
        public FontSelectionModel(SwfFontInfo currentFont)
        {
            CurrentFont = currentFont;
        }
    }
}
