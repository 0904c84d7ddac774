using Garnevo.Publisher2.Projects.ProjectBase;
using ProjectModels;
using ProjectModel;
using LicenseCredentials;

namespace ProjectOptionsModel
{
	internal class ProjectSettings2 : IProjectOptions
	{
		/// <summary>
		/// Every property with a private setter is never assigned in the shown code, so each keeps
		/// its default: null, zero or false.
		/// </summary>
		public ProjectType ProjectType
		{
			get;
			private set;
		}

		public ExportItem PageRules { get; private set; } // Public( get ) PageRules

		public TemplateSettings BackgroundRules { get; private set; } // Public( get ) BackgroundRules

		public double MaxQueJpgResolutionWidth { get; private set; } // Public( get ) MaxQueJpgResolutionWidth

		/// <summary>
		/// Unlike the width limit, the height limit and SupportStrips can be set from outside, so
		/// the two limits can be changed independently.
		/// </summary>
		public double MaxQueJpgResolutionHeight { get; set; } // Public( get ) MaxQueJpgResolutionHeight

		public bool SupportStrips { get; set; } // Public( get ) SupportStrips

		public bool PageSubTypePdfAllowed { get; private set; } // Public( get ) PageSubTypePdfAllowed

	} // ProjectSettings2
} // namespace ProjectOptionsModel
