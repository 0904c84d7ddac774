namespace Garnevo.Publisher2.Properties
{
	/// <summary>
	/// The program's own texts, read from Resources.resx beside this file (the template items'
	/// name, LocalizedItem.Name).
	/// </summary>
	internal static class Resources
	{
		private static readonly System.Resources.ResourceManager resourceManager =
			new System.Resources.ResourceManager(typeof(Resources));

		internal static string SidePaneContent_TemplateRepository
		{
			get { return resourceManager.GetString("SidePaneContent_TemplateRepository"); }
		}

		// The eyedropper cursor of the colour picker (ColorPickerResources.ColorPickerView).
		internal static byte[] dropper_cursor_icon
		{
			get { return (byte[])resourceManager.GetObject("dropper_cursor_icon"); }
		}

		// The texts of each project type (ProjectTypes.ProjectTypeItem), looked up by name.
		internal static System.Resources.ResourceManager ResourceManager
		{
			get { return resourceManager; }
		}
	}
}
