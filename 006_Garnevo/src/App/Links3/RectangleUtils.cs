using System;
using System.Drawing;

namespace Publisher2.Models.Text
{
    static class RectangleUtils
    {
        /// <summary>
        /// The box a text component covers on its page. With swapAxes (a quarter-turn rotation)
        /// width and height change places around the same centre.
        /// </summary>
        public static Rectangle GetRectangleFromItem(TextItem item, bool swapAxes)
        {
            double width = swapAxes ? item.Height : item.Width;
            double height = swapAxes ? item.Width : item.Height;
            double left = item.Left + (item.Width - width) / 2;
            double top = item.Top + (item.Height - height) / 2;
            return Rectangle.Round(new RectangleF((float)left, (float)top, (float)width, (float)height));
        }
    }
}
