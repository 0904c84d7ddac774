/*
 * Gathers text items into one line and keeps a bounding rectangle that grows to cover each one
 * added. The constructor sets the starting rectangle from the first item. AddItem appends later
 * items and widens the rectangle. GetItems hands out the same list that AddItem grows.
 */
namespace ItemModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using Garnevo.Shared.Domain.DAL.Text;
    using System.Runtime.CompilerServices;

    [DebuggerDisplay("{_DebuggerDisplayString}")]
    public class TextLine
    {
        private readonly List<TextItem> _items;

        private RectangleF _position;

        public RectangleF Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _position = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public IEnumerable<TextItem> GetItems()
        {
            return _items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextLine(TextItem item)
        {
            _items = new List<TextItem> { item };
            Position = new RectangleF(
                x: item.X,
                y: item.Y,
                width: item.Width,
                height: item.Height
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(TextItem item, RectangleF bounds)
        {
            _items.Add(item);
            // The rectangle is grown from the bounds argument, not from the item's own
            // coordinates. For example, with (0,0,10,5) and bounds (8,2,4,10), left and top stay 0
            // and right and bottom become 12, which gives (0,0,12,12).
            Position = new RectangleF(
                x: Math.Min(_position.Left, bounds.Left),
                y: Math.Min(_position.Top, bounds.Top),
                width: Math.Max(_position.Right, bounds.Right) - Math.Min(_position.Left, bounds.Left),
                height: Math.Max(_position.Bottom, bounds.Bottom) - Math.Min(_position.Top, bounds.Top));
        }

    }
}
