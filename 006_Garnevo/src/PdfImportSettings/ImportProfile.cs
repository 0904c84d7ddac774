using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using HtmlSettings;
using ImportModels;
using PageImageSettings;

namespace PdfImportSettings
{
	/// <summary>
	/// A profile for importing the pages of a PDF document; stored with the application's
	/// preferences beside the image import profiles.
	/// </summary>
	[SerializeTreeNode(TreeNodeName = "ImportProfile")]
	internal class ImportProfile : ImportProfileBase
	{
		public override HtmlSettingsNode GetChildren()
		{
			return null;
		}

		public override PageImageSettingsBase GetSettings()
		{
			return null;
		}

		public override ImportProfileBase Clone()
		{
			return (ImportProfileBase)MemberwiseClone();
		}
	}
}
