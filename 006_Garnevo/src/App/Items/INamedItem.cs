/*
 * Item with a name and a method that reports whether it is selectable.
 */
namespace App.Items
{
	internal interface INamedItem
	{
		string Name { get; }
		bool IsSelectable();
	}
}
