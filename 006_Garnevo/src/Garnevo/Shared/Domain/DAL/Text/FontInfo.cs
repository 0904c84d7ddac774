/*
 * Builds font descriptions from a font name string plus size, unit height and color, working out a
 * known family, bold and italic flags and a style name. Create hands the name to parseFontName,
 * which cuts it at commas. The part before the first comma goes to parseFontFamily, which turns
 * digits straight into an enum value and sends other text through prepareFontName, clearFontName
 * and addSpaces before Enum.TryParse. The part after the first comma is looked up in
 * m_FontModifiers. Both lookup dictionaries are static, built once when the type initializes, and
 * only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace Garnevo.Shared.Domain.DAL.Text
{
    /// <summary>
    /// Every property except InvalidEncodingMapping has a private setter, so only this class sets
    /// them, through Create or the static constructor. The only constructor is private, so Default
    /// and Create are the only ways to get an instance.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class FontInfo
    {
        /// <summary>
        /// Shared instance with an empty Name, size 9 and unit height 1.25. Family stays SansSerif
        /// (value 0), Styles stays null and Color stays default(Color), because the static
        /// constructor never sets them.
        /// </summary>
        public static readonly FontInfo Default;

        /// <summary>
        /// The m_FontModifiers field initializer runs before this body. Default is built before
        /// m_HtmlFontFamylies is assigned, which works because the private constructor reads
        /// neither dictionary. A duplicate key in either dictionary makes Add throw, and the type
        /// then fails to initialize.
        /// </summary>
        static FontInfo()
        {
            Default = new FontInfo(string.Empty) {Size = 9, UnitHeight = 1.25M};

            // Keys are matched against the output of clearFontName with the default case-sensitive
            // comparer. Each key must therefore be written in exactly that form, uppercase with
            // spaces, to be found.
            m_HtmlFontFamylies = new Dictionary<string, HtmlFontFamily> {
                {Runtime2.Bootstrapper.GetResource(492100), HtmlFontFamily.SansSerif},
                {Runtime2.Bootstrapper.GetResource(492124), HtmlFontFamily.Serif},
                {Runtime2.Bootstrapper.GetResource(492140), HtmlFontFamily.Arial},
                {Runtime2.Bootstrapper.GetResource(492154), HtmlFontFamily.ArialBlack},
                {Runtime2.Bootstrapper.GetResource(492176), HtmlFontFamily.Courier},
                {Runtime2.Bootstrapper.GetResource(492192), HtmlFontFamily.CourierNew},
                {Runtime2.Bootstrapper.GetResource(492206), HtmlFontFamily.ComicSansMs},
                {Runtime2.Bootstrapper.GetResource(492224), HtmlFontFamily.Impact},
                {Runtime2.Bootstrapper.GetResource(492242), HtmlFontFamily.Georgia},
                {Runtime2.Bootstrapper.GetResource(492258), HtmlFontFamily.Tahoma},
                {Runtime2.Bootstrapper.GetResource(492278), HtmlFontFamily.Helvetica},
                {Runtime2.Bootstrapper.GetResource(492308), HtmlFontFamily.TimesNewRoman},
                {Runtime2.Bootstrapper.GetResource(492324), HtmlFontFamily.TrebuchetMs},
                {Runtime2.Bootstrapper.GetResource(492348), HtmlFontFamily.Symbol},
                {Runtime2.Bootstrapper.GetResource(492364), HtmlFontFamily.Webdings},
                {Runtime2.Bootstrapper.GetResource(492380), HtmlFontFamily.Wingdings},
                {Runtime2.Bootstrapper.GetResource(492396), HtmlFontFamily.Garamond},
                {Runtime2.Bootstrapper.GetResource(160028), HtmlFontFamily.PalatinoLinotype},
                {Runtime2.Bootstrapper.GetResource(492426), HtmlFontFamily.BookmanOldStyle},
                {"Verdana", HtmlFontFamily.Verdana},
                {Runtime2.Bootstrapper.GetResource(492466), HtmlFontFamily.LucidaConsole},
                {Runtime2.Bootstrapper.GetResource(492492), HtmlFontFamily.LucidaSansUnicode},
                {Runtime2.Bootstrapper.GetResource(492510), HtmlFontFamily.Calibri},
                {Runtime2.Bootstrapper.GetResource(53544), HtmlFontFamily.Cambria},
                {Runtime2.Bootstrapper.GetResource(492528), HtmlFontFamily.Candara},
                {Runtime2.Bootstrapper.GetResource(492564), HtmlFontFamily.Consolas},
                {Runtime2.Bootstrapper.GetResource(492590), HtmlFontFamily.Constantia}
            };
        }

        public string Name { get; private set; }

        public HtmlFontFamily Family { get; private set; }

        public decimal Size { get; private set; }

        /// <summary>
        /// Высота в единицах
        /// Для получения высоты в точках, необходимо умножить на размер шрифта
        /// </summary>
        public decimal UnitHeight { get; private set; }

        /// <summary>
        /// Worked example: for Default, 1.25 × 9 = 11.25. The decimal product is cast to float only
        /// at the end.
        /// </summary>
        public float Height
        {
            get { return (float)(UnitHeight * Size); }
        }

        public string Styles { get; private set; }

        public bool IsBold { get; private set; }

        public bool IsItalic { get; private set; }

        public Color Color { get; private set; }

        /// <summary>
        /// This is the only property with a public setter. Equals and GetHashCode leave it out, so
        /// changing it never changes equality or the hash.
        /// </summary>
        public bool InvalidEncodingMapping { get; set; }

        /// <summary>
        /// System.Drawing.Color equality also compares how the color was created, not only its ARGB
        /// value. A color made with FromArgb(0, 255, 255, 255) is therefore not equal to
        /// Color.Transparent. Default's color is default(Color), so Default.IsTransparent is false.
        /// </summary>
        public bool IsTransparent
        {
            get { return Color == Color.Transparent; }
        }

        /// <summary>
        /// The name is parsed first, then every parsed part and the caller's numbers go into one
        /// object initializer. A null name throws in parseFontName before any instance is made.
        /// Name keeps the full input string, commas included.
        /// </summary>
        public static FontInfo Create(string extractedFontName, decimal size, decimal unitHeight, Color color)
        {
            string name;
            HtmlFontFamily fontFamily;
            bool isBold;
            bool isItalic;
            string styles;

            parseFontName(extractedFontName, out name, out fontFamily, out isBold, out isItalic, out styles);

            var result = new FontInfo(name) {
                Name = name,
                Family = fontFamily,
                Size = size,
                UnitHeight = unitHeight,
                IsBold = isBold,
                IsItalic = isItalic,
                Styles = styles,
                Color = color
            };

            return result;
        }

        /// <summary>
        /// Name is the only value set here; callers fill in the rest with object initializers.
        /// </summary>
        private FontInfo(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The split below drops empty entries, so an empty name or one made only of commas leaves
        /// no parts, and indexing the first part throws. Text after a second comma is ignored.
        /// </summary>
        private static void parseFontName(string fontFullName, out string name, out HtmlFontFamily familyName,
                                          out bool isBold, out bool isItalic, out string styles)
        {
            name = fontFullName;

            isItalic = false;
            isBold = false;

            var fontNameParts = fontFullName.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // String.Split tries the separators in array order at each position. "Ital" is listed
            // before "Ital-", so it wins, and the "-" left behind is then split off as a separator
            // of its own.
            var splittedFamily = fontNameParts[0].Split(new[] { "Ital", "Ital-", "Cond", "Cond-", " ", "-", "_" }, StringSplitOptions.RemoveEmptyEntries);
            // Only the first two tokens are joined. For example, "Times New Roman" gives
            // "TimesNew", and "Arial" alone stays "Arial".
            var family = splittedFamily.Length == 1 ? splittedFamily[0] : splittedFamily[0] + splittedFamily[1];

            familyName = parseFontFamily(family);

            // Styles is the empty string when there's no comma part. The flags keep the false
            // values set above.
            styles = fontNameParts.Length > 1
                         ? parseFontStyles(fontNameParts[1], out isBold, out isItalic)
                         : "";
        }

        /// <summary>
        /// The input is lowercased before the lookup, so only lowercase keys in m_FontModifiers can
        /// ever match. A miss returns the empty string with both flags false.
        /// </summary>
        private static string parseFontStyles(string fontStylesInfo, out bool isBold, out bool isItalic)
        {
            isBold = false;
            isItalic = false;

            var result = string.Empty;

            if (m_FontModifiers.ContainsKey(fontStylesInfo.ToLowerInvariant()))
            {
                var match = m_FontModifiers[fontStylesInfo.ToLowerInvariant()];
                result = match.Item1;
                isBold = match.Item2;
                isItalic = match.Item3;
            }

            return result;
        }

        /// <summary>
        /// The family text reaches this method already stripped of commas and of the split
        /// separators.
        /// </summary>
        private static HtmlFontFamily parseFontFamily(string fontName)
        {
            HtmlFontFamily result;

            // All-digit text is cast straight to the enum. "2" gives Arial, and a number with no
            // named member, such as 99, is kept as that raw value.
            if (int.TryParse(fontName, out var ind))
            {
                result = (HtmlFontFamily)ind;
            }
            else
            {
                // Enum.TryParse ignores case here, so an uppercase name like "ARIALBLACK" still
                // resolves to ArialBlack.
                var preparedName = prepareFontName(fontName);

                if (!Enum.TryParse(preparedName, true, out result))
                    result = HtmlFontFamily.Unknown;
            }

            return result;
        }

        /// <summary>
        /// Maps a lowercased style suffix to a tuple of the style name to keep, the bold flag and
        /// the italic flag. Several keys share the same style name.
        /// </summary>
        private static readonly Dictionary<string, Tuple<string, bool, bool>> m_FontModifiers =
            new Dictionary<string, Tuple<string, bool, bool>> {
                {Runtime2.Bootstrapper.GetResource(490768), Tuple.Create(Runtime2.Bootstrapper.GetResource(490778), true, false)},
                {Runtime2.Bootstrapper.GetResource(490802), Tuple.Create(Runtime2.Bootstrapper.GetResource(490810), true, false)},
                {Runtime2.Bootstrapper.GetResource(490822), Tuple.Create(Runtime2.Bootstrapper.GetResource(490810), true, false)},
                {Runtime2.Bootstrapper.GetResource(490830), Tuple.Create(Runtime2.Bootstrapper.GetResource(148660), true, false)},
                {Runtime2.Bootstrapper.GetResource(490838), Tuple.Create(Runtime2.Bootstrapper.GetResource(148660), true, false)},
                {Runtime2.Bootstrapper.GetResource(490848), Tuple.Create(Runtime2.Bootstrapper.GetResource(8928), false, false)},
                {Runtime2.Bootstrapper.GetResource(490856), Tuple.Create(Runtime2.Bootstrapper.GetResource(490864), false, false)},
                {Runtime2.Bootstrapper.GetResource(490888), Tuple.Create(Runtime2.Bootstrapper.GetResource(490896), false, false)},
                {Runtime2.Bootstrapper.GetResource(490918), Tuple.Create(Runtime2.Bootstrapper.GetResource(490896), false, false)},
                {Runtime2.Bootstrapper.GetResource(490926), Tuple.Create(Runtime2.Bootstrapper.GetResource(490934), false, false)},
                {Runtime2.Bootstrapper.GetResource(490952), Tuple.Create(Runtime2.Bootstrapper.GetResource(490962), false, false)},
                {Runtime2.Bootstrapper.GetResource(490998), Tuple.Create(Runtime2.Bootstrapper.GetResource(491006), true, false)},
                {Runtime2.Bootstrapper.GetResource(491018), Tuple.Create(Runtime2.Bootstrapper.GetResource(398946), false, false)},
                {Runtime2.Bootstrapper.GetResource(491026), Tuple.Create(Runtime2.Bootstrapper.GetResource(491034), false, false)},
                {Runtime2.Bootstrapper.GetResource(491054), Tuple.Create(Runtime2.Bootstrapper.GetResource(491034), false, false)},
                {Runtime2.Bootstrapper.GetResource(491062), Tuple.Create(Runtime2.Bootstrapper.GetResource(491072), false, false)},
                {Runtime2.Bootstrapper.GetResource(491088), Tuple.Create(Runtime2.Bootstrapper.GetResource(491096), true, false)},
                {Runtime2.Bootstrapper.GetResource(491110), Tuple.Create(Runtime2.Bootstrapper.GetResource(491118), false, true)},
                {Runtime2.Bootstrapper.GetResource(491138), Tuple.Create(Runtime2.Bootstrapper.GetResource(491146), false, false)},
                {Runtime2.Bootstrapper.GetResource(491162), Tuple.Create(Runtime2.Bootstrapper.GetResource(491170), false, true)},
                {Runtime2.Bootstrapper.GetResource(207582), Tuple.Create(Runtime2.Bootstrapper.GetResource(491186), false, true)},
                {Runtime2.Bootstrapper.GetResource(491202), Tuple.Create(Runtime2.Bootstrapper.GetResource(491210), false, false)},
                {Runtime2.Bootstrapper.GetResource(491224), Tuple.Create(Runtime2.Bootstrapper.GetResource(491210), false, false)},
                {Runtime2.Bootstrapper.GetResource(491232), Tuple.Create(Runtime2.Bootstrapper.GetResource(491240), false, false)},
                {Runtime2.Bootstrapper.GetResource(491256), Tuple.Create(Runtime2.Bootstrapper.GetResource(491264), false, false)},
                {Runtime2.Bootstrapper.GetResource(491298), Tuple.Create(Runtime2.Bootstrapper.GetResource(491306), false, false)},
                {Runtime2.Bootstrapper.GetResource(491318), Tuple.Create(Runtime2.Bootstrapper.GetResource(27226), false, false)},
                {Runtime2.Bootstrapper.GetResource(491326), Tuple.Create(Runtime2.Bootstrapper.GetResource(491334), false, false)},
                {Runtime2.Bootstrapper.GetResource(491350), Tuple.Create(Runtime2.Bootstrapper.GetResource(491360), false, true)},
                {Runtime2.Bootstrapper.GetResource(491378), Tuple.Create(Runtime2.Bootstrapper.GetResource(491386), false, false)},
                {Runtime2.Bootstrapper.GetResource(142602), Tuple.Create(Runtime2.Bootstrapper.GetResource(491408), false, false)},
                {Runtime2.Bootstrapper.GetResource(491430), Tuple.Create(Runtime2.Bootstrapper.GetResource(491440), false, false)},
                {Runtime2.Bootstrapper.GetResource(491476), Tuple.Create(Runtime2.Bootstrapper.GetResource(491484), false, false)},
                {Runtime2.Bootstrapper.GetResource(491502), Tuple.Create(Runtime2.Bootstrapper.GetResource(491510), false, false)},
                {Runtime2.Bootstrapper.GetResource(491526), Tuple.Create(Runtime2.Bootstrapper.GetResource(491534), false, false)},
                {Runtime2.Bootstrapper.GetResource(491552), Tuple.Create(Runtime2.Bootstrapper.GetResource(491560), false, false)},
                {Runtime2.Bootstrapper.GetResource(491578), Tuple.Create(Runtime2.Bootstrapper.GetResource(491560), false, false)},
                {Runtime2.Bootstrapper.GetResource(491586), Tuple.Create(Runtime2.Bootstrapper.GetResource(491594), false, false)},
                {Runtime2.Bootstrapper.GetResource(491608), Tuple.Create(Runtime2.Bootstrapper.GetResource(491616), true, false)},
                {Runtime2.Bootstrapper.GetResource(491636), Tuple.Create(Runtime2.Bootstrapper.GetResource(491644), false, false)},
                {Runtime2.Bootstrapper.GetResource(491668), Tuple.Create(Runtime2.Bootstrapper.GetResource(491678), false, false)},
                {Runtime2.Bootstrapper.GetResource(491694), Tuple.Create(Runtime2.Bootstrapper.GetResource(491702), false, false)},
                {Runtime2.Bootstrapper.GetResource(207670), Tuple.Create(Runtime2.Bootstrapper.GetResource(491732), false, false)},
                {Runtime2.Bootstrapper.GetResource(491748), Tuple.Create(Runtime2.Bootstrapper.GetResource(491756), false, false)},
                {Runtime2.Bootstrapper.GetResource(491772), Tuple.Create(Runtime2.Bootstrapper.GetResource(491780), false, false)},
                {Runtime2.Bootstrapper.GetResource(491792), Tuple.Create(Runtime2.Bootstrapper.GetResource(491800), true, false)},
                {Runtime2.Bootstrapper.GetResource(491814), Tuple.Create(Runtime2.Bootstrapper.GetResource(491822), false, false)},
                {Runtime2.Bootstrapper.GetResource(207252), Tuple.Create(Runtime2.Bootstrapper.GetResource(491836), false, false)},
                {Runtime2.Bootstrapper.GetResource(207694), Tuple.Create(Runtime2.Bootstrapper.GetResource(491848), false, false)},
                {Runtime2.Bootstrapper.GetResource(491866), Tuple.Create(Runtime2.Bootstrapper.GetResource(491876), false, false)},
                {Runtime2.Bootstrapper.GetResource(491900), Tuple.Create(Runtime2.Bootstrapper.GetResource(491910), false, false)},
                {Runtime2.Bootstrapper.GetResource(491924), Tuple.Create(Runtime2.Bootstrapper.GetResource(491932), false, false)},
                {Runtime2.Bootstrapper.GetResource(491950), Tuple.Create(Runtime2.Bootstrapper.GetResource(491958), true, false)},
                {Runtime2.Bootstrapper.GetResource(491984), Tuple.Create(Runtime2.Bootstrapper.GetResource(491992), false, false)},
                {Runtime2.Bootstrapper.GetResource(492026), Tuple.Create(Runtime2.Bootstrapper.GetResource(492034), false, false)},
                {Runtime2.Bootstrapper.GetResource(492066), Tuple.Create(Runtime2.Bootstrapper.GetResource(492074), false, false)}
            };

        /// <summary>
        /// Filled in the static constructor. Its keys are compared after addSpaces and the regex
        /// replacements, and each value is a family whose member name parseFontFamily then parses
        /// back.
        /// </summary>
        private static readonly IDictionary<string, HtmlFontFamily> m_HtmlFontFamylies;

        /// <summary>
        /// Uppercases every letter and inserts spaces by several independent rules. More than one
        /// rule can fire at the same position, so two spaces can end up together.
        /// </summary>
        private static string addSpaces(string str)
        {
            var result = new StringBuilder();

            for (var i = 0; i < str.Length; ++i)
            {
                // Each rule tests c, the uppercased character, or str[i] in its original case; the
                // uppercase-letter rule below depends on the original case.
                var c = char.ToUpper(str[i]);

                // Inserts a space before a 'T' that is followed four or five letters later by an
                // 'S', unless the letter before is 'W' or the five letters before spell "times".
                // The Substring(i - 5, 5) call needs at least five characters before the 'T'.
                // Shorter prefixes never match "times", so the check is skipped for them.
                if (i > 0 && (c == 'T' && i + 5 < str.Length && char.ToUpper(str[i + 4]) == 'S' || c == 'T' && i + 6 < str.Length && char.ToUpper(str[i + 5]) == 'S') && (char.ToUpper(str[i - 1]) != 'W' || i >= 5 && str.Substring(i - 5, 5).ToLower() == "times"))
                {
                    result.Append(' ');
                }

                if (i > 0 && (c == 'B' && i + 5 < str.Length && char.ToUpper(str[i + 4]) == 'C' || c == 'B' && i + 6 < str.Length && char.ToUpper(str[i + 5]) == 'C') && str.Substring(1, i - 0).ToLower() == "times")
                {
                    result.Append(' ');
                }

                // Adds a space after any 'O' unless the current character is a space or 'L'. For
                // example, "Georgia" becomes "GEO RGIA".
                if (i > 0 && char.ToUpper(str[i - 1]) == 'O' && char.ToUpper(str[i]) != ' ' && char.ToUpper(str[i]) != 'L')
                {
                    result.Append(' ');
                }

                // Fires before a letter that was uppercase in the input. When i is 1 and the first
                // character is M, F, T or L, one of the comparisons is false and no space is
                // added. The rule is also skipped when the text before i is "times" in any case.
                // Trace for "ArialBlack": at i = 5 ('B') the previous letter is 'l', so the
                // comparisons are against 1 and 0. The prefix is "arial", so a space is added,
                // giving "ARIAL BLACK".
                if (
                    i > 0 && char.IsUpper(str[i]) &&
                    i != (char.ToUpper(str[i - 1]) == 'M' ? 1 : 0) &&
                    i != (char.ToUpper(str[i - 1]) == 'F' ? 1 : 0) &&
                    i != (char.ToUpper(str[i - 1]) == 'T' ? 1 : 0) &&
                    i != (char.ToUpper(str[i - 1]) == 'L' ? 1 : 0) &&
                    str.Substring(0, i).ToLower() != "times") {
                    result.Append(' ');
                }

                // Separator characters already in the input are dropped, so the only spaces in the
                // result are the inserted ones.
                if (char.IsSeparator(str[i])) continue;
                // Letters are written uppercased; other characters, such as digits, are copied
                // unchanged.
                result.Append(char.IsLetter(str[i]) ? c : str[i]);
            }

            return result.ToString();
        }

        private static string prepareFontName(string fontNamePart)
        {
            return clearFontName(fontNamePart);
        }

        /// <summary>
        /// Continuing the "ArialBlack" trace: addSpaces gives "ARIAL BLACK". If that isn't a key in
        /// m_HtmlFontFamylies, the spaces are removed to give "ARIALBLACK", which parseFontFamily
        /// then matches to ArialBlack.
        /// </summary>
        private static string clearFontName(string fontName)
        {
            fontName = addSpaces(fontName);

            const RegexOptions options = RegexOptions.Compiled |
                                         RegexOptions.CultureInvariant |
                                         RegexOptions.IgnoreCase;

            // Each pattern is paired by position with the entry in replacements, so the two arrays
            // must stay the same length and in the same order. An empty replacement deletes the
            // matched word.
            var patterns = new[]
                {
                    "Fet", "Med", "Reg",
                    "Shar Font MN",
                    "ParaType",
                    "LucidaBd",
                    "Lucid Math",
                    "Newer",
                    "Old",
                    "Bookman",
                    "Elet"
                };

            var replacements = new[]
                {
                    "Bold", "Medium", "Regular",
                    "ShapeFontMN",
                    "",
                    "Lucida Bd",
                    "Lucida Math",
                    "New",
                    "",
                    "BookmanOld Style",
                    "Electra"
                };


            // Each pattern becomes "\b" + pattern + "?\b", so only the pattern's last character is
            // optional. The alternation is built and compiled again on every call.
            var regex = new Regex(string.Join("|", patterns.Select(p => @"\b" + p + @"?\b").ToArray()), options);

            // A match is replaced only if it equals a whole pattern, ignoring case. A match that
            // lacks the optional last character finds no index and is returned unchanged.
            fontName = regex.Replace(fontName, match =>
            {
                // ReSharper disable ConvertPossibleClosureToMethodGroup
                var index = Array.FindIndex(patterns, p => StringComparer.OrdinalIgnoreCase.Equals(p, match.Value));
                // ReSharper restore ConvertPossibleClosureToMethodGroup
                return index < 0 ? match.Value : replacements[index];
            });


            // A miss returns the text with every space removed, which Enum.TryParse can match
            // against member names without spaces.
            if (!m_HtmlFontFamylies.ContainsKey(fontName))
                return fontName.Replace(" ", "");

            // A hit returns the enum member's name, which parseFontFamily parses back into the
            // same member.
            return m_HtmlFontFamylies[fontName].ToString(CultureInfo.InvariantCulture);
        }

        #region Equals

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Types must match exactly, so an instance of a derived type never equals a FontInfo.
            if (obj.GetType() != GetType()) return false;
            return Equals((FontInfo) obj);
        }

        public bool Equals(FontInfo other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            // Family, UnitHeight, Styles and InvalidEncodingMapping are not compared. Two fonts
            // that differ only in those count as equal.
            return Equals(other.Name, Name) && other.Size == Size && other.IsBold == IsBold &&
                   other.IsItalic == IsItalic && other.Color == Color;
        }

        /// <summary>
        /// Uses the same five fields as Equals, so equal objects get equal hashes. Name is never
        /// null, because Default uses an empty string and Create takes it from a string that was
        /// already split.
        /// </summary>
        public override int GetHashCode()
        {
            int result;

            result = Name.GetHashCode();
            // Each step is result = 31 × result + next field hash. The int multiply wraps around
            // on overflow unless the build enables checked arithmetic.
            result = 31 * result + Size.GetHashCode();
            result = 31 * result + IsBold.GetHashCode();
            result = 31 * result + IsItalic.GetHashCode();
            result = 31 * result + Color.GetHashCode();

            return result;
        }

        #endregion

        #region HtmlFontFamily enum

        /// <summary>
        /// The explicit values fix the numbers that parseFontFamily casts digit-only family names
        /// to, so reordering or renumbering members changes how those names resolve. The values run
        /// from 0 through 26 without gaps, and Unknown is 27.
        /// </summary>
        public enum HtmlFontFamily
        {
            SansSerif = 0,
            Serif,
            Arial = 2,
            ArialBlack,
            Courier,
            CourierNew,
            ComicSansMs,
            Impact,
            Georgia,
            Tahoma,
            Helvetica,
            TimesNewRoman,
            TrebuchetMs,
            Symbol,
            Webdings,
            Wingdings,
            Garamond,
            PalatinoLinotype,
            BookmanOldStyle,
            Verdana = 19,
            LucidaConsole,
            LucidaSansUnicode,
            Calibri,
            Cambria,
            Candara,
            Consolas,
            Constantia,
            /// <summary>
            /// parseFontFamily returns Unknown when a non-numeric name matches no member.
            /// </summary>
            Unknown = 27
        }

        #endregion
    }
}
