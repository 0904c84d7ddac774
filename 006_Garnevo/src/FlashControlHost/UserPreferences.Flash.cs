namespace Garnevo.Publisher2.AppSettings
{
	using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

	partial class UserPreferences
	{
		public partial class SystemPreferences
		{
			// Ctrl+Z hides the Flash player, for screen sharing (FlashControlHost.FlashPlayerBase).
			[SerializeNodeField(NodeFieldName = "PreventScreenShareZFlash")]
			public bool PreventScreenShareZFlash { get; set; }
		}
	}
}
