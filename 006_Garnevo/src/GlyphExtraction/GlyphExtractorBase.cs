/*
 * Abstract page processor that turns a page's text chunks into ordered glyph lists and answers
 * questions about the glyph currently being examined. ProcessPage passes the page's TextChunks to
 * ExportOneGlyphsSet, which derived classes supply. The predicate methods read current and
 * previous glyph, character and font from private fields through protected getters. ToGlyphList
 * orders glyphs top to bottom, then left to right. SortGlyphs can rewrite font names, then drops
 * glyphs whose normalised character already appeared earlier in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Pdf.Processing;
using Garnevo.Features.PublicationExporting.DAL.Razor.CAD.ePUBs.Utilities.MagazineSystem;
using TallComponents.PDF;
using TallComponents.PDF.TextExtraction;
using Garnevo.Features.PublicationExporting.DAL.Razor.CAD.ePUBs.Utilities.ColumnSystem;
using Garnevo.Features.PublicationExporting.DAL.Razor.CAD.ePUBs.Utilities.ImagingFormatting;
using Garnevo.Features.PublicationExporting.DAL.Razor.CAD.ePUBs.Interfaces.IoControls.PublicImplems.Monkey.Utilities.StructureSystem;
using Garnevo.Shared.Domain.DAL.Text;

namespace GlyphExtraction
{
    internal abstract class GlyphExtractorBase : PdfPageProcessor
    {
        #region Cutting glyphs group IVars

    /// <summary>
    /// Covers both the ASCII hyphen-minus and the soft hyphen U+00AD, so hyphenation written either
    /// way can be matched.
    /// </summary>
    public static readonly char[] HyphenChars = new char[] { '-', '\u00AD' };
    protected List<Glyph> Glyphs;
    protected readonly Dictionary<Glyph, List<Glyph>> GlyphGroups;

    protected bool IsWordOpen;

    #endregion

        #region Cutting glyphs group properties

        /// <summary>
        /// The previous/current pairs below describe the glyph before and the glyph now under
        /// examination; predicates such as IsLastGlyph compare the two.
        /// </summary>
        private Glyph previousGlyph;
        protected Glyph GetPreviousGlyph()
        {
            return this.previousGlyph;
        }

        private void SetPreviousGlyph(Glyph value)
        {
            this.previousGlyph = value;
        }

        private Glyph currentGlyph;
        protected Glyph GetCurrentGlyph()
        {
            return this.currentGlyph;
        }

        private void SetCurrentGlyph(Glyph value)
        {
            this.currentGlyph = value;
        }

        private char previousCharacter;
        protected char GetPreviousChar()
        {
            return this.previousCharacter;
        }

        private void SetPreviousChar(char value)
        {
            this.previousCharacter = value;
        }

        private char currentCharacter;
        protected char GetCurrentChar()
        {
            return this.currentCharacter;
        }

        private void SetCurrentChar(char value)
        {
            this.currentCharacter = value;
        }

        private FontInfo previousFontInfo;
        protected FontInfo GetPreviousFont()
        {
            return this.previousFontInfo;
        }

        private void SetPreviousFont(FontInfo value)
        {
            this.previousFontInfo = value;
        }

        private FontInfo currentFontInfo;
        protected FontInfo GetCurrentFont()
        {
            return this.currentFontInfo;
        }

        private void SetCurrentFont(FontInfo value)
        {
            this.currentFontInfo = value;
        }

        #endregion

        #region Cutting glyphs group

        protected override void ProcessPage()
        {
            this.ExportOneGlyphsSet(this.TextChunks);
        }

        /// <summary>
        /// Formatting markers are closed only when the glyph's font differs from the stored
        /// previous font, so a run of glyphs in the same font triggers no call.
        /// </summary>
        protected void ProcessGlyph(Glyph currentGlyph)
        {
            if (currentGlyph.TextExtractionInfo.TextState.FontInfo != this.GetPreviousFont())
                this.PublicationTextualContent.HandleFinishingFormatingMarkers();
        }

        /// <summary>
        /// Unlike ProcessGlyph, this closes formatting markers on every call, whatever the font.
        /// </summary>
        protected void EmitGlyph(Glyph currentGlyph)
        {
            this.PublicationTextualContent.HandleFinishingFormatingMarkers();
        }

        protected bool ShouldStartWord()
        {
            bool quitFunction = false;
            return quitFunction;
        }

        /// <summary>
        /// Precondition: the index must lie inside the list, otherwise the indexer throws.
        /// </summary>
        protected static bool IsSpaceAt(IList<Glyph> glyphs, int currentCharacterIndex)
        {
            // True when the glyph at that index is a space.
            bool quitFunction = glyphs[currentCharacterIndex].TextExtractionInfo.Character == ' ';
            return quitFunction;
        }

        protected static bool AreSameLine(Glyph previousGlyph, Glyph currentGlyph)
        {
            bool quitFunction = currentGlyph.TextExtractionInfo.Character == previousGlyph.TextExtractionInfo.Character;
            return quitFunction;
        }

        protected bool IsNewLine()
        {
            bool quit = this.GetCurrentChar() == ' ';

            return quit;
        }

        protected bool DidMeetStartOfSection()
        {
            return false;
        }

        protected bool IsLastGlyph()
        {
            // The null test comes first so the && short-circuit keeps the Y comparison from
            // dereferencing a missing previous glyph; e.g. previous space at Y=100 and current
            // glyph at Y=112 gives true. The current glyph itself is not null-checked.
            bool quitFunction = (this.GetPreviousGlyph() != null) && (this.GetPreviousChar() == ' ') 
                && (this.GetCurrentGlyph().StartPoint.Y > this.GetPreviousGlyph().StartPoint.Y);
            return quitFunction;
        }

        #region Original Code

        /// <summary>
        /// The glyphs are ordered spatially first, then passed through a second ordering pass over
        /// that materialised list.
        /// </summary>
        protected List<Glyph> ToGlyphList(GlyphCollection glyphs)
        {
            List<Glyph> source = this.SortGlyphCollectionFromTopToBottom(glyphs).ToList();
            return this.SortGlyphCollectionFromBottomToTop(glyphs, source).ToList();
        }

        private IEnumerable<Glyph> SortGlyphCollectionFromBottomToTop(GlyphCollection glyphs, IList<Glyph> source)
        {
            // Each glyph is keyed by its first position in source, and OrderBy is stable, so
            // distinct glyphs keep the source order; IndexOf per element makes this quadratic.
            return source.OrderBy(v => source.IndexOf(v));
        }

        private IEnumerable<Glyph> SortGlyphCollectionFromTopToBottom(GlyphCollection glyphs)
        {
            // Sorted by Y, then by X within equal Y; e.g. (10,50), (5,50), (0,40) becomes (0,40),
            // (5,50), (10,50).
            return glyphs.OrderBy(gl => gl.StartPoint.Y).ThenBy(h => h.StartPoint.X);
        }

        protected static void SortGlyphs(List<Glyph> glyphs)
        {
            if (glyphs.Any())
            {
                // Only when the highest FontIndex among the glyphs is exactly 2 is every glyph's
                // PostScriptName overwritten with the italic font name.
                if (glyphs.Max(g2 => g2.FontInfo.FontIndex) == 2)
                    glyphs.ForEach(g => g.FontInfo.Text.PostScriptName = GlyphExtractorBase.FontName_Italics);
            }
            // A snapshot is needed because RemoveAll mutates the list while the predicate inspects
            // earlier glyphs. Only the first glyph for each normalised character survives; e.g.
            // 'a', ' ', 'a', '€' keeps just 'a' and ' ', since '€' normalises to a space.
            List<Glyph> snapshot = glyphs.ToList();
            glyphs.RemoveAll(g1 => snapshot.Take(snapshot.IndexOf(g1)).Any(g2 => CoalesceGlyphsCharacterForText(g1) == CoalesceGlyphsCharacterForText(g2)));
        }

        private static char CoalesceGlyphsCharacterForText(Glyph a)
        {
            // Symbol characters (currency, maths, modifier and other symbols) and '\0' both map to
            // a space, so they count as the same character when duplicates are removed.
            char charRepresenation = a.TextExtractionInfo.Character;
            if (char.IsSymbol(charRepresenation))
                charRepresenation = ' ';
            if (charRepresenation == char.MinValue)
                charRepresenation = ' ';
            return charRepresenation;
        }

        #endregion

        #endregion
    }
}
