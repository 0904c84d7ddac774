/*
 * Turns a stream of text items into TextBlock2 blocks. BuildBlocks keeps the items whose runtime
 * type is exactly TextItem and hands them to CreateTextBlocks. That method cuts the stream at
 * whitespace-only items, orders each piece by horizontal position, cuts it again and makes one
 * block per piece. The blocks then pass through three merge stages in a fixed order: lines to
 * rows, rows to blocks, then blocks. Each stage folds neighbouring blocks through its own Try
 * method, and the result finally goes through the optional filter given to the constructor.
 */
namespace TextBlockSplitting
{
    using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Garnevo.Shared.Domain.DAL.Text;
using ItemModel;
using JetBrains.Annotations;
using TextBlockModel;

    [UsedImplicitly]
    public class TextBlockBuilder
    {
        /// <summary>
        /// Optional predicate applied last; when null, every block coming out of the merge stages
        /// is returned.
        /// </summary>
        private readonly Func<TextBlock2, bool> blocksFilter;


        public TextBlockBuilder(
            Func<TextBlock2, bool> blocksFilter = null)
        {
            this.blocksFilter = blocksFilter;
        }

        public IEnumerable<TextBlock2> BuildBlocks(IEnumerable<TextItemBase> textItems)
        {
            // The type comparison is exact, so items of classes derived from TextItem are dropped
            // along with other TextItemBase kinds, and the Cast that follows cannot fail.
            return textItems
                //  filter out non text items
                .Where(x => x.GetType() == typeof(TextItem))
                .Cast<TextItem>()
                .Pipe(this.CreateTextBlocks);
        }

        private IEnumerable<TextBlock2> CreateTextBlocks(IEnumerable<TextItem> textItems)
        {
            // Split puts each separator item at the start of the next group, so a whitespace item
            // is kept rather than dropped: [a, " ", b] becomes [a] and [" ", b]. With
            // removeEmptyEntries true no empty group is produced, which keeps the First calls
            // below from throwing.
            return Split(textItems, IsEmpty, true)
                .Pick(lineItems => Split(lineItems
                .OrderBy(x => x.RelativeRectangle.X), IsEmpty, true)
                .Select(singleLineItems =>
                {
                    // Font family, size, bold style and rectangles all come from the first item
                    // after sorting by X, so the leftmost item decides them for the whole piece.
                    var text = singleLineItems.Select(x => x.Text).Fuse("");
                    var fontName = singleLineItems.First().Font.ClassName;
                    // The item's rectangle height is used as the font size.
                    var fontSize = singleLineItems.First().RelativeRectangle.Height;
                    var isBold = singleLineItems.First().IsBold;
                    var fontStyle = isBold ? FontStyle.Bold : FontStyle.Regular;
                    // Both rectangles on the block get the same relative rectangle of that first
                    // item.
                    var rl = singleLineItems.First().RelativeRectangle;
                    var tl = singleLineItems.First().RelativeRectangle;

                    // FontStyle.ToString stores the enum name, Bold or Regular, while the weight
                    // is fixed at 400 whatever IsBold says.
                    var result = new TextBlock2()
                    {
                        FontSize = fontSize,
                        FontStyle = fontStyle.ToString(),
                        FontWeight = "400",
                        FontFamilyName = fontName.Trim(),
                        RelativeRectangle = rl,
                        TopLeftDisplayRectangle = tl,
                        Text = text.RealTrim(),
                    };

                    return result;
                }))
                .Pipe(this.MergeLinesToRows)
                .Pipe(this.MergeRowsInBlocks)
                .Pipe(this.MergeBlocks)
                .Pipe(x => this.blocksFilter == null ? x : x.Where(this.blocksFilter));
        }

        /// <summary>
        /// Keeps one active block and asks TryMergeLines to join it with each incoming block. On
        /// success the merged result becomes active; otherwise the active block is emitted and the
        /// incoming one takes its place. Because TryMergeLines refuses a null first argument, the
        /// first block always starts the chain, and the last active block is emitted after the loop
        /// so it is not lost.
        /// </summary>
        private IEnumerable<TextBlock2> MergeLinesToRows(IEnumerable<TextBlock2> textBlocks)
        {
            // As an iterator, this null check runs on first enumeration, not at call time, and
            // yields an empty sequence.
            if (textBlocks == null)
            {
                yield break;
            }

            var activeTextBlock = default(TextBlock2);
            
            foreach (var textBlock in textBlocks)
            {
                TextBlock2 mergedTextBlock;
                if (this.TryMergeLines(activeTextBlock, textBlock, out mergedTextBlock))
                {
                    activeTextBlock = mergedTextBlock;
                }
                else
                {
                    if (activeTextBlock != null)
                    {
                        yield return activeTextBlock;
                    }

                    activeTextBlock = textBlock;
                }
            }

            if (activeTextBlock != null)
            {
                yield return activeTextBlock;
            }
        }

        private bool TryMergeLines(TextBlock2 a, TextBlock2 b, out TextBlock2 c)
        {
            // Always returns false, so every block passes through on its own and none is lost.
            if (a == null || b == null)
            {
                c = null;
                return false;
            }

            c = null;
            return false;
        }

        /// <summary>
        /// Same fold as MergeLinesToRows, driven by TryMergeRows.
        /// </summary>
        private IEnumerable<TextBlock2> MergeRowsInBlocks(IEnumerable<TextBlock2> textBlocks)
        {
            if (textBlocks == null)
            {
                yield break;
            }

            var activeTextBlock = default(TextBlock2);
            
            foreach (var textBlock in textBlocks)
            {
                TextBlock2 mergedTextBlock;
                if (this.TryMergeRows(activeTextBlock, textBlock, out mergedTextBlock))
                {
                    activeTextBlock = mergedTextBlock;
                }
                else
                {
                    if (activeTextBlock != null)
                    {
                        yield return activeTextBlock;
                    }

                    activeTextBlock = textBlock;
                }
            }

            if (activeTextBlock != null)
            {
                yield return activeTextBlock;
            }
        }

        private bool TryMergeRows(TextBlock2 a, TextBlock2 b, out TextBlock2 c)
        {
            // Always returns false, so every block passes through on its own and none is lost.
            if (a == null || b == null)
            {
                c = null;
                return false;
            }

            c = null;
            return false;
        }

        /// <summary>
        /// Same fold again, driven by TryMergeBlocks; its output is what the optional filter sees.
        /// </summary>
        private IEnumerable<TextBlock2> MergeBlocks(IEnumerable<TextBlock2> textBlocks)
        {
            if (textBlocks == null)
            {
                yield break;
            }

            var activeTextBlock = default(TextBlock2);
            
            foreach (var textBlock in textBlocks)
            {
                TextBlock2 mergedTextBlock;
                if (this.TryMergeBlocks(activeTextBlock, textBlock, out mergedTextBlock))
                {
                    activeTextBlock = mergedTextBlock;
                }
                else
                {
                    if (activeTextBlock != null)
                    {
                        yield return activeTextBlock;
                    }

                    activeTextBlock = textBlock;
                }
            }

            if (activeTextBlock != null)
            {
                yield return activeTextBlock;
            }
        }

        private bool TryMergeBlocks(TextBlock2 a, TextBlock2 b, out TextBlock2 c)
        {
            // Always returns false, so every block passes through on its own and none is lost.
            if (a == null || b == null)
            {
                c = null;
                return false;
            }

            c = null;
            return false;
        }

        private static bool IsEmpty(TextBlock2 a)
        {
            return string.IsNullOrWhiteSpace(a.Text);
        }

        /// <summary>
        /// Lazily cuts source into groups, starting a new group at every item that matches
        /// separatePredicate. With removeEmptyEntries false, a leading separator yields an empty
        /// first group.
        /// </summary>
        private static IEnumerable<IEnumerable<TSplittable>> Split<TSplittable>(
            IEnumerable<TSplittable> source, 
            Func<TSplittable, bool> separatePredicate,
            bool removeEmptyEntries = false)
        {
            var separateBefore = new List<TSplittable>();

            foreach (var item in source)
            {
                if (separatePredicate(item))
                {
                    if (!removeEmptyEntries || separateBefore.Count > 0)
                    {
                        // A copy is yielded because the buffer is cleared and refilled right
                        // after; the final group is yielded without copying since nothing touches
                        // the buffer afterwards.
                        yield return separateBefore.ToList();
                    }

                    separateBefore.RemoveRange(0, separateBefore.Count);
                }

                separateBefore.Add(item);
            }

            if (!removeEmptyEntries || separateBefore.Count > 0)
            {
                yield return separateBefore;
            }
        }

        private static bool IsBold(TextItemBase x)
        {
            return x.IsBold;
        }

        /// <summary>
        /// Cast is lazy and throws InvalidCastException during enumeration if any element is not a
        /// TextItem.
        /// </summary>
        private static IEnumerable<TextItem> ExEnumerator(IEnumerable<TextItemBase> v)
        {
            return v.Cast<TextItem>();
        }

        private static IEnumerable<TextItem> CoverIntersectingItems(IEnumerable<TextItem> lineItems)
        {
            return lineItems;
        }

        private static bool IsItemVisible(IEnumerable<TextItem> v)
        {
            return true;
        }

        private static bool IsEmpty(TextItem a)
        {
            return string.IsNullOrWhiteSpace(a.Text);
        }

        /// <summary>
        /// Applies the same field rules as the per-piece blocks in CreateTextBlocks, but to a whole
        /// TextLine: height as font size, Bold or Regular style, weight 400, trimmed family name
        /// and one rectangle for both positions.
        /// </summary>
        private static TextBlock2 CreateBlock(TextLine a)
        {
            var fonttFamilyName = a.Font.ClassName;
            var fontSize = a.RelativeRectangle.Height;
            var isBold = a.IsBold;
            var fontStyle = isBold ? FontStyle.Bold : FontStyle.Regular;
            var rl = a.RelativeRectangle;
            var tl = a.RelativeRectangle;

            return new TextBlock2
            {
                FontSize = fontSize,
                FontStyle = fontStyle.ToString(),
                FontWeight = "400",
                FontFamilyName = fonttFamilyName.Trim(),
                RelativeRectangle = rl,
                TopLeftDisplayRectangle = tl,
                Text = a.Text.RealTrim(),
            };
        }
    }
}
