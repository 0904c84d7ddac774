/*
 * Holds one import profile that is serialized as the tree node "ImportProfile", with HTML version
 * settings and page options as child nodes and ImportFileNames as a node field. Light, Fast and
 * Conversion each build a new instance through the private constructor. Clone makes a fresh
 * instance and copies this profile's values into it with ApplyFrom.
 */
using App.Common;
using FlashImageSettings;
using HtmlSettings;
using HtmlVersions;
using ImportModels;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using PageImageSettings;
using System;

namespace ImportProfileModels
{
	[SerializeTreeNode(TreeNodeName = "ImportProfile")]
	internal class ImportProfile : ImportProfileBase
	{
		private HtmlVersionSettings htmlVersions;

		private FlashImageSettings2 pageOptions;

		private bool importFileNames;

		/// <summary>
		/// Marked obsolete with the error flag, so a direct call to this constructor fails to
		/// compile; code inside the class uses the private overload instead.
		/// </summary>
		[Obsolete("Serialization purposes only", true)]
		public ImportProfile()
		{
		}

		/// <summary>
		/// The flag is ignored; this overload lets the class create instances without touching the
		/// obsolete constructor.
		/// </summary>
		private ImportProfile(bool a)
		{
		}

		[SerializeChildTreeNode]
		public HtmlVersionSettings HtmlVersions
		{
			get
			{
				return this.htmlVersions;
			}
			// The setter is private, so only code in this class, such as ApplyFrom, can replace
			// the child node.
			private set
			{
				this.htmlVersions = value;
			}
		}

		[SerializeChildTreeNode]
		public FlashImageSettings2 PageOptions
		{
			get
			{
				return this.pageOptions;
			}
			private set
			{
				this.pageOptions = value;
			}
		}

		[SerializeNodeField(NodeFieldName = "ImportFileNames")]
		public bool ImportFileNames
		{
			get
			{
				return this.importFileNames;
			}
			set
			{
				this.importFileNames = value;
			}
		}

		/// <summary>
		/// Each access creates a new instance, so changes a caller makes to one never reach another
		/// caller.
		/// </summary>
		public static ImportProfile Light
		{
			get
			{
				return new ImportProfile(true);
			}
		}

		public static ImportProfile Fast
		{
			get
			{
				return new ImportProfile(true);
			}
		}

		public static ImportProfile Conversion
		{
			get
			{
				return new ImportProfile(true);
			}
		}

		public static ImportProfile FromStream()
		{
			return null;
		}

		public static ImportProfile FromFile()
		{
			return null;
		}

		public override int GetPriority()
		{
			return 0;
		}

		/// <summary>
		/// Starts from a blank instance that ApplyFrom then fills. The result is typed as the base,
		/// so callers must cast it to reach HtmlVersions or PageOptions.
		/// </summary>
		public override ImportProfileBase Clone()
		{
			ImportProfile importProfile = new ImportProfile(false);
			importProfile.ApplyFrom(this);
			return importProfile;
		}

		public override StatusKind GetParent()
		{
			return default(StatusKind);
		}

		public override HtmlSettingsNode GetChildren()
		{
			return null;
		}

		public override PageImageSettingsBase GetSettings()
		{
			return null;
		}

		/// <summary>
		/// Takes over every stored value of the other profile; child settings are shared, not copied.
		/// </summary>
		private void ApplyFrom(ImportProfile source)
		{
			this.Id = source.Id;
			this.Name = source.Name;
			this.Description = source.Description;
			this.CreateMobileAndSEO = source.CreateMobileAndSEO;
			this.DetectWidePages = source.DetectWidePages;
			this.OptimizePng = source.OptimizePng;
			this.NormalMPx = source.NormalMPx;
			this.ZoomMpx = source.ZoomMpx;
			this.SubstrateMpx = source.SubstrateMpx;
			this.MobileNormalMpx = source.MobileNormalMpx;
			this.MobileZoomMpx = source.MobileZoomMpx;
			this.IsReadOnly = source.IsReadOnly;
			this.LastUsed = source.LastUsed;
			this.ChildProfile = source.ChildProfile;
			this.IsPrebuild = source.IsPrebuild;
			this.HtmlVersions = source.HtmlVersions;
			this.PageOptions = source.PageOptions;
			this.ImportFileNames = source.ImportFileNames;
		}
	}
}
