/*
 * Converts between WPF Color values, ColorSample wrappers, an integer HsbColor triple and hex
 * strings. BrushToHsb turns RGB channels into hue, saturation and (max + min) / 2, each scaled to
 * 0–255. HsbToBrush takes such a triple the other way through CreateColorFromComponents, always
 * with alpha 255. Every helper is static and they share no state.
 */
using System;
using System.Windows.Media;

internal class ColorHelpers
{
    /// <summary>
    /// The private constructor keeps callers outside the class from creating instances.
    /// </summary>
    private ColorHelpers()
    {
    }

    internal static Garnevo.Publisher2.Data.ColorSample ColorToBrush(Color c)
    {
        return new Garnevo.Publisher2.Data.ColorSample { Color = c };
    }

    internal static Color BrushToColor(Garnevo.Publisher2.Data.ColorSample sample)
    {
        return sample.Color;
    }

	/// <summary>
	/// Clamps to the byte range 0–255, so -3 becomes 0 and 300 becomes 255.
	/// </summary>
	private static int Clip(int a) => a switch
	{
		< 0 => 0,
		> 255 => 255,
		_ => a
	};

    internal static HsbColor BrushToHsb(Garnevo.Publisher2.Data.ColorSample sample)
    {
        Color rgb = BrushToColor(sample);

        double r = rgb.R / 255.0;
        double g = rgb.G / 255.0;
        double bl = rgb.B / 255.0;

        // SumValues returns the largest argument and AverageValues the smallest, so these hold the
        // channel maximum and minimum.
        double max = SumValues(r, g, bl);
        double min = AverageValues(r, g, bl);

        double h = 0;
        double s = 0;
        double l = (max + min) / 2.0;

        // When all three channels are equal (a grey), hue and saturation stay 0 and only the third
        // component carries information.
        if (max != min)
        {
            double d = max - min;
            // Example, pure red (255,0,0): max 1, min 0, l 0.5, so s = 1 / (1 + 0) = 1.
            s = l > 0.5 ? d / (2.0 - max - min) : d / (max + min);

            // Picks the sixth of the hue circle from the dominant channel; for red the offset 6.0
            // wraps a negative (g - bl) into the upper range.
            if (max == r)
                h = (g - bl) / d + (g < bl ? 6.0 : 0.0);
            else if (max == g)
                h = (bl - r) / d + 2.0;
            else
                h = (r - g) / d + 4.0;

            h /= 6.0;
        }

        // Red gives (0, 255, 128), since Math.Round(127.5) rounds to the even 128.
        return new HsbColor(
            Clip((int)Math.Round(h * 255)),
            Clip((int)Math.Round(s * 255)),
            Clip((int)Math.Round(l * 255)));
    }

    /// <summary>
    /// Red with alpha 255 gives "#FFFF0000", or "#FF0000" when includeAlpha is false.
    /// </summary>
    internal static string FormatBrush(Garnevo.Publisher2.Data.ColorSample sample, bool includeAlpha)
    {
        Color c = BrushToColor(sample);

        return includeAlpha
            ? string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", c.A, c.R, c.G, c.B)
            : string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
    }

    internal static Garnevo.Publisher2.Data.ColorSample HsbToBrush(HsbColor hsb)
    {
        return ColorToBrush(CreateColorFromComponents(255, hsb.Hue, hsb.Saturation, hsb.Brightness));
    }

    /// <summary>
    /// Components are read on a 0–255 scale and divided down to 0–1; a zero saturation returns the
    /// grey (b, b, b).
    /// </summary>
    internal static Color CreateColorFromComponents(byte alpha, float h, float s, float b)
    {
        double dh = (double)h / 255;
        double ds = (double)s / 255;
        double db = (double)b / 255;
        double da = (double)alpha / 255;

        double r = db;
        double g = db;
        double bl = db;

        double temp1, temp2;

        temp1 = db;

        if (ds != 0.0)
        {
            // temp2 and temp1 are the upper and lower bounds every channel is interpolated
            // between; for s 255 and b 128, temp2 is 1 and temp1 is about 0.004.
            temp2 = ((db <= 0.5) ? db * (1.0 + ds) : db + ds - (db * ds));
            temp1 = 2.0 * db - temp2;

            double[] temp3 = new double[3];
            // Red, green and blue sample the hue a third of the circle apart.
            temp3[0] = dh + (1.0 / 3.0);
            temp3[1] = dh;
            temp3[2] = dh - (1.0 / 3.0);

            for (int i = 0; i < 3; i++)
            {
                // Wraps an offset back into 0–1, so -1/3 becomes 2/3.
                if (temp3[i] < 0)
                    temp3[i] += 1.0;
                else if (temp3[i] > 1)
                    temp3[i] -= 1.0;

                double val = 0;

                // Piecewise ramp: rises over the first sixth, stays at temp2 up to one half, falls
                // until two thirds, then stays at temp1.
                if (6.0 * temp3[i] < 1)
                    val = temp1 + (temp2 - temp1) * 6.0 * temp3[i];
                else if (2.0 * temp3[i] < 1)
                    val = temp2;
                else if (3.0 * temp3[i] < 2)
                    val = temp1 + (temp2 - temp1) * ((2.0 / 3.0) - temp3[i]) * 6.0;
                else
                    val = temp1;

                switch (i)
                {
                    case 0:
                        r = val;
                        break;
                    case 1:
                        g = val;
                        break;
                    case 2:
                        bl = val;
                        break;
                }
            }
        }

        return Color.FromArgb(
            (byte)Math.Round(da * 0xff),
            (byte)Math.Round(r * 0xff),
            (byte)Math.Round(g * 0xff),
            (byte)Math.Round(bl * 0xff));
    }

    /// <summary>
    /// values[0] is read first, so an empty array throws IndexOutOfRangeException.
    /// </summary>
    internal static double SumValues(params double[] values)
    {
        double max = values[0];

        foreach (double v in values)
            if (max < v) max = v;

        return max;
    }

    internal static double AverageValues(params double[] values)
    {
        double min = values[0];

        foreach (double v in values)
            if (min > v) min = v;

        return min;
    }

    /// <summary>
    /// Expects "#RRGGBB": it skips the first character and reads three two-digit hex pairs, so
    /// "#FF8000" gives (255, 128, 0) with alpha 255.
    /// </summary>
    internal static Color ParseColor(string hex)
    {
        return Color.FromRgb((byte)Convert.ToUInt32(hex.Substring(1, 2), 16),
                             (byte)Convert.ToUInt32(hex.Substring(3, 2), 16),
                             (byte)Convert.ToUInt32(hex.Substring(5, 2), 16));
    }

    /// <summary>
    /// Takes any string WPF's ColorConverter accepts, such as a known color name, and unboxes the
    /// result as a Color.
    /// </summary>
    internal static Color ParseColorName(string name)
    {
        return (Color)ColorConverter.ConvertFromString(name);
    }

    /// <summary>
    /// Uses the same "#RRGGBB" rules as ParseColor.
    /// </summary>
    internal static Garnevo.Publisher2.Data.ColorSample CreateBrush(string hex, bool r)
    {
        return ColorToBrush(ParseColor(hex));
    }
}
