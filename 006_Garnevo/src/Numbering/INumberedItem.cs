/*
 * An item with an ID, an integer number and a display string for that number.
 */
namespace Numbering
{
    public interface INumberedItem
    {
        int ID { get; }

        int GetNumber();

        string DisplayNumber { get; }
    }
}
