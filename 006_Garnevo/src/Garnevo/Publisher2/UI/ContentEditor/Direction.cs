using System;

namespace Garnevo.Publisher2.UI.ContentEditor
{
	/// <summary>
	/// Movement direction
	/// </summary>
	[Flags]
	internal enum Direction
	{
		/// <summary>
		/// Bits combine, so Left|Up (5) means diagonal movement.
		/// </summary>
		Unknown = 0,
		Left = 1,
		Right = 2,
		Up = 4,
		Down = 8
	}
}
