/*
 * Holds a stroke tag's fill, border, shadow and glow colors as uint values, along with a
 * thickness, a dash length and a dash gap. Static helpers take an untyped object, cast it to
 * StrokeStyle and route its uint value to the fill color and its float value to the dash length,
 * while the indexed and property readers return zero.
 */
using SwfReading;
using Measurements;
namespace Drawing.Strokes;

using SwfWriting;
using SwfTags2;

public class StrokeStyle : SwfTag
{
	private uint fillColor;
	private uint borderColor;
	private uint shadowColor;
	private uint glowColor;
	private float thickness;
	private float dashLength;
	private uint dashGap;

	public uint ReadFillColor()
	{
		return fillColor;
	}
	public void WriteFillColor(uint value)
	{
		fillColor = value;
	}

	public uint ReadBorderColor()
	{
		return borderColor;
	}
	public void WriteBorderColor(uint value)
	{
		borderColor = value;
	}

	public uint ReadShadowColor()
	{
		return shadowColor;
	}
	public void WriteShadowColor(uint value)
	{
		shadowColor = value;
	}

	public uint ReadGlowColor()
	{
		return glowColor;
	}
	public void WriteGlowColor(uint value)
	{
		glowColor = value;
	}

	public float Thickness
	{
		get
		{
			return thickness;
		}
		set
		{
			thickness = value;
		}
	}

	public float ReadDashLength()
	{
		return dashLength;
	}
	public void WriteDashLength(float value)
	{
		dashLength = value;
	}

	public uint ReadDashGap()
	{
		return dashGap;
	}
	public void WriteDashGap(uint value)
	{
		dashGap = value;
	}

	/// <summary>
	/// The reported length is a constant 28 (21 + 7), whatever the field values are.
	/// </summary>
	protected override int GetLength()
	{
		return 21 + 7;
	}
	/// <summary>
	/// The constructor hands the counter and reader to the base class and sets no fields here, so
	/// every field starts at zero.
	/// </summary>
	public StrokeStyle(SequenceCounter counter, DataReader reader) : base(counter, reader)
	{
	}
	protected override void WriteBody(BitStreamWriter writer)
	{
	}
	internal static bool IsEnabled()
	{
		return true;
	}

	internal static bool IsVisible()
	{
		return true;
	}

	internal static void Reset()
	{
	}

	/// <summary>
	/// An argument that is not a StrokeStyle throws InvalidCastException, and null throws
	/// NullReferenceException.
	/// </summary>
	internal static uint ReadUintValue(object style)
	{
		return ((StrokeStyle)style).ReadFillColor();
	}

	internal static uint ReadUintIndexed(object style, int index)
	{
		return 0u;
	}

	internal static float ReadFloatValue(object style)
	{
		return ((StrokeStyle)style).ReadDashLength();
	}

	internal static uint ReadUintProperty(object style)
	{
		return 0u;
	}

	internal static void WriteUintValue(object style, uint value)
	{
		((StrokeStyle)style).WriteFillColor(value);
	}

	internal static void WriteUintIndexed(object style, uint value, int index)
	{
	}

	internal static void WriteFloatValue(object style, float value)
	{
		((StrokeStyle)style).WriteDashLength(value);
	}

	/// <summary>
	/// The uint field writer targets the dash gap, not the fill color.
	/// </summary>
	internal static void WriteUintField(object style, uint value)
	{
		((StrokeStyle)style).WriteDashGap(value);
	}

}
