/*
 * Supplies scaling data for sizing text that is output as images. A static constructor builds a
 * glyph-class multiplier table, a text-size multiplier table and a fixed list of seven further
 * glyph classes before any member of the type runs. GetTextSize takes a glyph from PDF text
 * extraction and returns a TextSize. CreateImageOptions builds an ImageOptions from a Size, a
 * glyph class, a maximum byte count, an aspect-ratio flag and a text size. ClampQuality takes and
 * returns an integer quality.
 */
namespace TextSizing
{
#pragma warning disable 1591

    internal class TextSizeTable
    {
        /// <summary>
        /// Holds one multiplier per glyph class, filled once in the static constructor. Normal,
        /// Light and both italic classes map to 1, NormalBold to 1.25, Heading and HeadingBold to
        /// 1.75, and Wide to 2.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<GlyphClasses.GlyphClass, double> glyphClassFactors;

        /// <summary>
        /// Holds entries only for VerySmall (1.25) and Small (1.15). Normal, the default textSize
        /// of CreateImageOptions, has no key here.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize, double> textSizeFactors;

        /// <summary>
        /// Lists seven classes, Small through Hidden, and none of them is a key in
        /// glyphClassFactors.
        /// </summary>
        private static readonly GlyphClasses.GlyphClass[] glyphClasses;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize GetTextSize
        (
            TallComponents.PDF.TextExtraction.Glyph glyph
        )
        {
            return default;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Messaging5.ImageOptions CreateImageOptions
        (
            global::System.Drawing.Size size,
            GlyphClasses.GlyphClass glyphClass,
            int maximumBytes,
            bool maintainAspectRatio,
            Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize textSize = Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize.Normal
        )
        {
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ClampQuality
        (
            int quality
        )
        {
            return default;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextSizeTable()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TextSizeTable
        ()
        {
            // Dictionary.Add throws on a repeated key. That would fail type initialization and
            // make every later use of TextSizeTable throw TypeInitializationException, so each
            // class must be added only once.
            var classFactors = new System.Collections.Generic.Dictionary<GlyphClasses.GlyphClass, double>();
            classFactors.Add(GlyphClasses.GlyphClass.Normal, 1d);
            classFactors.Add(GlyphClasses.GlyphClass.Light, 1d);
            classFactors.Add(GlyphClasses.GlyphClass.Wide, 2d);
            classFactors.Add(GlyphClasses.GlyphClass.Heading, 1.75);
            classFactors.Add(GlyphClasses.GlyphClass.NormalItalic, 1d);
            classFactors.Add(GlyphClasses.GlyphClass.HeadingBold, 1.75);
            classFactors.Add(GlyphClasses.GlyphClass.LightItalic, 1d);
            classFactors.Add(GlyphClasses.GlyphClass.NormalBold, 1.25);
            glyphClassFactors = classFactors;

            var sizeFactors = new System.Collections.Generic.Dictionary<Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize, double>();
            sizeFactors.Add(Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize.VerySmall, 1.25);
            sizeFactors.Add(Garnevo.Publisher2.Projects.ProjectBase.Importing.TextSize.Small, 1.15);
            textSizeFactors = sizeFactors;

            // The array length must match the seven assignments below. Adding a class means
            // growing the length first, or the assignment at index 7 throws.
            var classes = new GlyphClasses.GlyphClass[7];
            classes[0] = GlyphClasses.GlyphClass.Small;
            classes[1] = GlyphClasses.GlyphClass.Tiny;
            classes[2] = GlyphClasses.GlyphClass.Subscript;
            classes[3] = GlyphClasses.GlyphClass.Superscript;
            classes[4] = GlyphClasses.GlyphClass.Caption;
            classes[5] = GlyphClasses.GlyphClass.Footnote;
            classes[6] = GlyphClasses.GlyphClass.Hidden;
            glyphClasses = classes;
        }
    }

#pragma warning restore 1591
}
