namespace Garnevo.Utilities.SwfLibrary.DataStructures
{
    /// <summary>
    /// A 16-bit floating-point value as SWF stores it (BitStreamWriter.WriteHalf takes one).
    /// </summary>
    public struct Half
    {
    }
}
