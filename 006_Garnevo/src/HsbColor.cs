/*
 * An integer hue, saturation and brightness triple built on ColorSample. It has value equality
 * over those three numbers and a matching hash.
 */
using Garnevo.Publisher2.Data;

public sealed class HsbColor : ColorSample
{
    private int hue;
    private int saturation;
    private int brightness;

    internal int Hue
    {
        get { return hue; }
        set { hue = value; }
    }

    internal int Saturation
    {
        get { return saturation; }
        set { saturation = value; }
    }

    internal int Brightness
    {
        get { return brightness; }
        set { brightness = value; }
    }

    internal HsbColor(int h, int s, int b)
    {
        hue = h;
        saturation = s;
        brightness = b;
    }

    /// <summary>
    /// For example, "0, 255, 128".
    /// </summary>
    public override string ToString()
    {
        return string.Format("{0}, {1}, {2}", hue, saturation, brightness);
    }

    /// <summary>
    /// Only the three integers are compared; state inherited from ColorSample, such as Color, plays
    /// no part.
    /// </summary>
    public override bool Equals(object obj)
    {
        HsbColor other = obj as HsbColor;
        return other != null
            && other.hue == hue
            && other.saturation == saturation
            && other.brightness == brightness;
    }

    /// <summary>
    /// Shifting by 8 and 16 places components in 0–255 in separate bytes; (1, 2, 3) hashes to 1 ^
    /// 512 ^ 196608 = 197121.
    /// </summary>
    public override int GetHashCode()
    {
        return hue ^ (saturation << 8) ^ (brightness << 16);
    }
}
