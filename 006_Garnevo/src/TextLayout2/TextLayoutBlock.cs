/*
 * Places shapes in a fixed-size block, either two stacked and horizontally centred or one
 * vertically centred. Contains adds another shape right of the items' bounding box, or else below
 * it, but only if it fits.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using ShapeModel2;

namespace TextLayout2
{
	class TextLayoutBlock
	{
		private readonly float _topSeparation;
		private readonly List<ShapeInfo> _items;
		private SizeF _size;

		public SizeF Size
		{
			get { return _size; }
			private set { _size = value; }
		}

		public float GetSpacing()
		{
			return _topSeparation;
		}

		public ShapeInfo[] GetItems()
		{
			return _items.ToArray();
		}

		public TextLayoutBlock(SizeF a, SizeF b, float c, float d)
		{
			// Example: a 20x10, b 40x10, c 3, d 2 give a 40x25 block, with a at (10,0) and b at
			// (0,15).
			Size = new SizeF(Math.Max(a.Width, b.Width), c + d + a.Height + b.Height);

			_topSeparation = c;
			_items = (new List<ShapeInfo>() { new ShapeInfo(new PointF((Size.Width - a.Width) / 2, 0), a), new ShapeInfo(new PointF((Size.Width - b.Width) / 2, c + d + a.Height), b) });
		}

		public TextLayoutBlock(SizeF a, float b)
		{
			Size = new SizeF(a.Width, b);

			// Centres a vertically: a height of 30 with a.Height 10 gives a top offset of 10.
			_topSeparation = b / 2 - a.Height / 2;
			_items = (new List<ShapeInfo>() { new ShapeInfo(new PointF(0, _topSeparation), a) });
		}

		public bool Contains(ShapeInfo a)
		{
			// Builds a bounding box from x 0, spanning the lowest top to the highest bottom; both
			// constructors add at least one item, so Aggregate never sees an empty list.
			var h = _items.Aggregate((x, y) => new ShapeInfo(new RectangleF(0, Math.Min(x.Size.Y, y.Size.Y),
				Math.Max(x.Size.X + x.Size.Width, y.Size.X + y.Size.Width), Math.Max(x.Size.Y + x.Size.Height, y.Size.Y + y.Size.Height) - Math.Min(x.Size.Y, y.Size.Y)))).Size;

			if (h.Width + a.Size.Width <= Size.Width)
			{
				// The shape keeps its own Y here; the branch below keeps its own X.
				a.Size = new RectangleF(h.Right, a.Size.Y, a.Size.Width, a.Size.Height);
			}
			else if (h.Bottom + a.Size.Height <= Size.Height)
			{
				a.Size = new RectangleF(a.Size.X, h.Bottom, a.Size.Width, a.Size.Height);
			}
			else
			{
				return false;
			}

			_items.Add(a);

			return true;
		}
	}
}
