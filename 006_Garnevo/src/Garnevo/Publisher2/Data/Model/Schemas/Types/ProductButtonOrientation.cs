namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
	/// <summary>
	/// Product button orientation
	/// </summary>
	public enum ProductButtonOrientation
	{
		/// <summary>
		/// Top Left
		/// </summary>
		TopLeft = 0,
		/// <summary>
		/// Left
		/// </summary>
		Left = 1,
		/// <summary>
		/// Bottom Left
		/// </summary>
		BottomLeft = 2,
		/// <summary>
		/// Top Right
		/// </summary>
		TopRight = 3,
		/// <summary>
		/// Right
		/// </summary>
		Right = 4,
		/// <summary>
		/// Bottom Right
		/// </summary>
		BottomRight = 5
	}
}
