/*
 * Represents a run of text with its string, reading direction, rotation angle, font hash,
 * per-letter intervals and bounding rectangle; X, Y, Width and Height are read from Position, and
 * Length from Text. Cut builds a new item for a range given by a SubItemInfo. It takes the
 * substring, the matching slice of LetterIntervals and the location from GetSubItemPosition, and
 * keeps the height, direction, angle and font hash. Trim and TrimEnd both go through the private
 * trim, with a flag for each end. A shared Empty instance is made once in the static constructor.
 */
namespace Garnevo.Shared.Domain.DAL.Text
{
    using System.Drawing;
    using System.Linq;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;

    [DebuggerDisplay("{Text}")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class TextItem : TextItemBase
    {
        public const double INSIGNIFICANT_ROTATION_ANGLE = 0.05;

        public const byte DIMENSION_FACTOR = 10;

        public const ushort ANGLE_FACTOR = 1000;

        private string text;

        private bool isRightToLeft;

        private float angle;

        private ushort[] letterIntervals;

        private int fontHash;

        private RectangleF position;

        public static readonly TextItem Empty;

        /// <summary>
        /// Every setter in this class is private, so only members of this class can change an
        /// item's state.
        /// </summary>
        public string Text
        {
            get { return this.text; }
            private set { this.text = value; }
        }

        public bool IsRightToLeft
        {
            get { return this.isRightToLeft; }
            private set { this.isRightToLeft = value; }
        }

        public float Angle
        {
            get { return this.angle; }
            private set { this.angle = value; }
        }

        /// <summary>
        /// The getter returns the array itself rather than a copy, so callers can still change its
        /// elements.
        /// </summary>
        public ushort[] LetterIntervals
        {
            get { return this.letterIntervals; }
            private set { this.letterIntervals = value; }
        }

        public int FontHash
        {
            get { return this.fontHash; }
            private set { this.fontHash = value; }
        }

        public RectangleF Position
        {
            get { return this.position; }
            private set { this.position = value; }
        }

        public float X => Position.X;

        public float Y => Position.Y;

        public float Width => Position.Width;

        public float Height => Position.Height;

        public int Length => Text.Length;

        public TextItem(string text, PointF topLeft, float height, bool isRtl, float angle, int fontHash,
            ushort[] letterIntervals)
        {
        }

        private TextItem(string text, float x, float y, float height, bool isRtl, float angle, int fontHash,
            ushort[] letterIntervals)
        {
        }

        private TextItem(TextItem baseItem)
        {
        }

        [UsedImplicitly]
        private TextItem()
        {
        }

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException if StartIndex plus Length runs past the
        /// text, while Skip and Take just return fewer intervals when the array is shorter.
        /// Example: Text "Hello world" with StartIndex 6 and Length 5 gives "world" and interval
        /// elements 6 through 10.
        /// </summary>
        public TextItem Cut(Layouts.SubItemInfo subItemInfo)
        {
            return new TextItem(this.Text.Substring(subItemInfo.StartIndex, subItemInfo.Length),
                    this.GetSubItemPosition(subItemInfo).Location,
                    this.Height,
                    this.IsRightToLeft,
                    this.Angle,
                    this.FontHash,
                    this.LetterIntervals.Skip(subItemInfo.StartIndex).Take(subItemInfo.Length)
                        .ToArray());
        }

        public Layouts.SubItemInfo GetIntersection(
            RectangleF rect,
            double rectAngle = 0)
        {
            return null;
        }

        public RectangleF GetSubItemPosition(Layouts.SubItemInfo subItemInfo)
        {
            return new RectangleF();
        }

        public void Reverse()
        {
        }

        public TextItem Trim()
        {
            // Trims both ends; no trimChars are passed, so trim receives an empty params array.
            return this.trim(true, true);
        }

        /// <summary>
        /// Calls the same private trim with trimStart false, so only the end of the text is
        /// affected.
        /// </summary>
        public TextItem TrimEnd(params char[] trimChars)
        {
            return this.trim(false, true, trimChars);
        }

        private TextItem trim(bool trimStart, bool trimEnd, params char[] trimChars)
        {
            return this;
        }

        private TextItem copy()
        {
            return this;
        }

        private float getLetterInterval(int letterIndex)
        {
            return 1.0f;
        }

        /// <summary>
        /// Runs once before the type is first used, so Empty exists before any caller reads it. It
        /// has empty text, the origin point, zero height, angle and font hash, and no letter
        /// intervals.
        /// </summary>
        static TextItem()
        {
            Empty = new TextItem(string.Empty, PointF.Empty, 0, false, 0, 0, new ushort[] { });
        }

        /// <summary>
        /// The font size, taken as the item's height in whole points (TextBlockModel.TextBlock2).
        /// </summary>
        public int FontSize => (int)Height;
    }
}
