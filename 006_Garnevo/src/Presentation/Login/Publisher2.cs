/*
 * Defines a login dialog view model that exposes an entered password and an enter command, a
 * per-page image set that holds images by role, and an XML-serializable set of image formats for
 * PDF import. The login view model builds the change-notification args for EnteredPassword once,
 * in its static constructor, from a property expression. ImageFormats maps to an "ImagesFormats"
 * XML node with one child field per format. It can be applied to or detached from a PageImageSet,
 * and PageImageSet in turn can create and apply an ImageFormats.
 */
using System.Windows.Input;
using App.Expressions;
using App.Pages;
using App.Presentation;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Presentation.PageImages;
using Presentation.PdfImport;

namespace Presentation.Login
{
	internal class LoginViewModel : DialogWindowBase
	{
		/// <summary>
		/// Built once by the static constructor and shared by all instances.
		/// </summary>
		public static readonly System.ComponentModel.PropertyChangedEventArgs EnteredPasswordChangedArgs;

		public string EnteredPassword { get; set; }

		public ICommand EnterCommand { get; private set; }

		public LoginViewModel()
		{
		}

		public override void AddCommandBindings(CommandBindingCollection bindings)
		{
		}

		private void OnEnterExecuted(object sender, ExecutedRoutedEventArgs e)
		{
		}

		static LoginViewModel()
		{
			// The lambda names EnteredPassword through an expression rather than a string, so
			// renaming the property keeps these args in step with it.
			EnteredPasswordChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LoginViewModel>(x => x.EnteredPassword);
		}
	}
}
namespace Presentation.PageImages
{
	internal class PageImageSet
	{
		/// <summary>
		/// Each of the six role images has a public getter and a private setter, so only the set
		/// itself can change which image fills a role.
		/// </summary>
		private PageImage preview;
		private PageImage cover;
		private PageImage background;
		private PageImage banner;
		private PageImage icon;
		private PageImage badge;

		public PageImage Normal { get; private set; }

		public PageImage Thumbnail { get; private set; }

		public PageImage GetPreview()
		{
			return preview;
		}

		private void SetPreview(PageImage value)
		{
			preview = value;
		}

		public PageImage GetCover()
		{
			return cover;
		}

		private void SetCover(PageImage value)
		{
			cover = value;
		}

		public PageImage GetBackground()
		{
			return background;
		}

		private void SetBackground(PageImage value)
		{
			background = value;
		}

		public PageImage GetBanner()
		{
			return banner;
		}

		private void SetBanner(PageImage value)
		{
			banner = value;
		}

		public PageImage GetIcon()
		{
			return icon;
		}

		private void SetIcon(PageImage value)
		{
			icon = value;
		}

		public PageImage GetBadge()
		{
			return badge;
		}

		private void SetBadge(PageImage value)
		{
			badge = value;
		}

		public PageImage IPad { get; private set; }

		/// <summary>
		/// Each of these four flag getters returns true, whatever images the set holds.
		/// </summary>
		public bool GetIsVisible()
		{
			return true;
		}

		public bool GetIsLocked()
		{
			return true;
		}

		public bool GetIsCached()
		{
			return true;
		}

		public bool GetIsDirty()
		{
			return true;
		}

		public PageImageSet()
		{
		}

		public void Reset()
		{
		}

		/// <summary>
		/// Callers must be ready for a null result, which this method returns.
		/// </summary>
		public PdfImport.ImageFormats CreateFormats()
		{
			return null;
		}

		public void ApplyFormats(PdfImport.ImageFormats formats)
		{
		}

		/// <summary>
		/// Unknown is 0, so an ImageKind field that was never assigned reads as Unknown.
		/// </summary>
		internal enum ImageKind : int
		{
			Unknown = 0,
			Normal = 1,
			Thumbnail = 2
		}
	}
}
namespace Presentation.PdfImport
{
	/// <summary>
	/// Serialized by reflection: the class maps to an "ImagesFormats" node, and each attributed
	/// property maps to a child field with the given name.
	/// </summary>
	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImagesFormats")]
	internal class ImageFormats
	{
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Page")]
		public PageImageFormat Page { get; private set; }

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Thumbnail")]
		public PageImageFormat Thumbnail { get; private set; }

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Substrate")]
		public PageImageFormat Substrate { get; private set; }

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IPad")]
		public PageImageFormat IPad { get; private set; }

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Html5Substrate")]
		public PageImageFormat Html5Substrate { get; private set; }

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Html5ZoomedSubstrate")]
		public PageImageFormat Html5ZoomedSubstrate { get; private set; }

		/// <summary>
		/// The target set is passed in each call, because the formats object keeps no reference to
		/// any PageImageSet.
		/// </summary>
		public void ApplyTo(PageImageSet imageSet)
		{
		}

		public void DetachFrom(PageImageSet imageSet)
		{
		}

		public ImageFormats()
		{
		}
	}
}
