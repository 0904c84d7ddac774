using System.Xml.Serialization;

namespace Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml
{
	/// <summary>
	/// Book visibility
	/// </summary>
	public enum BookVisibility
	{
		/// <summary>
		/// Hidden
		/// </summary>
		[XmlEnum("Hidden")]
		Hidden, 
		/// <summary>
		/// Non-listed
		/// </summary>
		[XmlEnum("NonListed")]
		NonListed, 
		/// <summary>
		/// Visible
		/// </summary>
		[XmlEnum("Visible")]
		Visible
	}
}
