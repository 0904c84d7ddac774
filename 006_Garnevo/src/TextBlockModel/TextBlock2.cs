/*
 * Groups text into rectangular blocks. A block starts as a copy of a TextLine's items and bounds.
 * Combine joins several blocks into a new one whose items run in argument order and whose bounds
 * are the union that Union computes. GetText and GetLength read over the item list, and Square
 * caches the rectangle's area after its first read.
 */
namespace TextBlockModel
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using Garnevo.Shared.Domain.DAL.Text;
    using ItemModel;
    using System.Runtime.CompilerServices;

    [DebuggerDisplay("{_DebuggerDisplayString}")]
    public class TextBlock2
    {
        private float? _square;

        private List<TextItem> _items;

        private RectangleF _position;

        private int _itemCount;



        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetItemCount()
        {
            return _itemCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private void SetItemCount(int count)
        {
            _itemCount = count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string GetText()
        {
            return string.Concat(_items.Select(_ => _.Text).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetLength()
        {
            // Returns the largest FontSize among the items, not a text length. Max throws
            // InvalidOperationException when the list is empty.
            return _items.Select(_ => _.FontSize).Max();
        }

        public RectangleF Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _position = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TextBlock2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextBlock2(TextLine line)
        {
            // Items are copied into a new list, so later AddItem calls on the line don't change
            // this block.
            _items = new List<TextItem>();
            foreach (var item in line.GetItems())
            {
                _items.Add(item);
            }
            _position = line.Position;
        }

        public float Square
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _square ?? (float)(_square = Position.Width * Position.Height); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TextBlock2 Combine(params TextBlock2[] textBlocks)
        {
            var position = Union(textBlocks.Select(_ => _._position).ToList());
            var block = new TextBlock2 { Position = position, _items = textBlocks.SelectMany(_ => _._items).ToList() };
            block.SetItemCount(textBlocks.Sum(_ => _._itemCount));
            return block;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RectangleF Union(IList<RectangleF> rectangles)
        {
            // An empty list makes Min throw, so Combine needs at least one block.
            var left = rectangles.Min(_ => _.Left);
            var top = rectangles.Min(_ => _.Top);
            var bottom = rectangles.Max(_ => _.Bottom);
            var right = rectangles.Max(_ => _.Right);
            return new RectangleF(x: left, y: top, width: right - left, height: bottom - top);
        }
    }
}
