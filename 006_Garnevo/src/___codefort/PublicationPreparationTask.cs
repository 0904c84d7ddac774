using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Garnevo.Features.PublicationExporting.DAL.Razor;
using Garnevo.Features.PublicationExporting.DAL.Razor.PageContent;
using Garnevo.Features.PublicationExporting.DAL.Razor.Settings;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using SchemaElements;

namespace ___codefort
{
	internal partial class PublicationPreparationTask : CancellableOperation
	{
		public PublicationPreparationTask(AppState hostProject, PublicationInfo publicationInfo)
			: base(hostProject, TaskKind.Publication)
		{
			StartStep = new ProgressStep(5);
			ReadStep = new ProgressStep(1);
			MergeStep = new ProgressStep(3);
			// Weight 15; with the other steps the total is 5+1+3+15+3+3+50+4 = 84.
			ConvertStep = new ProgressStep(3 * 5);
			CheckStep = new ProgressStep(3);
			SignStep = new ProgressStep(3);
			// Weight 50 of 84, so the transfer accounts for more than half of the progress bar.
			TransferStep = new ProgressStep(10 * 5);
			CleanupStep = new ProgressStep(4);

			this.publicationInfo = publicationInfo;

			// A new task always starts in the Preparing state.
			publicationState = new PublicationState2 { State = PublicationStateKind.Preparing };
		}

        /// <summary>
        /// Indicates that the ThreadProcessorProgressManager runs in SamplingMode or not.
        /// </summary>
        protected override bool IsProgressSamplingOn
        {
            get
            {
                // Always false, so this task never runs the progress manager in sampling mode.
                return false;
            }
        }

        /// <summary>
		/// ProcessorProgressManager initialization (StepCounts).
		/// </summary>
		protected override void InitializeProgressManager()
		{
			base.InitializeProgressManager();

			// Steps are registered in this order, so MergeStep is reported before ReadStep even
			// though ReadStep is created first.
			CurrentProgressManager.AddStep(StartStep);
			CurrentProgressManager.AddStep(MergeStep);
			CurrentProgressManager.AddStep(ReadStep);
			CurrentProgressManager.AddStep(ConvertStep);
			CurrentProgressManager.AddStep(CheckStep);
			CurrentProgressManager.AddStep(SignStep);
			CurrentProgressManager.AddStep(TransferStep);
			CurrentProgressManager.AddStep(CleanupStep);
		}

		/// <summary>
		/// Builds the publication model from the open book (the ExecutionResult): the book's settings
		/// and a page for each of its pages, whose image is copied into the output folder's files
		/// folder.
		/// </summary>
		protected override void PerformExecution()
		{
			publicationState.State = PublicationStateKind.Publishing;
			Book book = HostProject.Book;
			var model = new RazorProjectModel
			{
				IsHtml5Publication = true,
				PublicationName = string.IsNullOrEmpty(book.PublicationName) ? HostProject.Name : book.PublicationName,
				PublicationType = (RazorPublicationType)HostProject.Type,
				Settings = new RazorSettings
				{
					PublisherVersion = GetType().Assembly.GetName().Version,
					IsMobileVersionCompatibilityOn = book.IsMobileVersionEnabled,
					CharSet = publicationInfo.Html != null && publicationInfo.Html.IndexFileEncoding != null ? publicationInfo.Html.IndexFileEncoding.GetEncoding() : null
				},
				Styles = new RazorStyles { BookSize = new Size(book.Width, book.Height), NumerationOffset = book.NumerationOffset, FavIcon = book.IconUri }
			};
			model.initvars();
			if (HostProject.Products.Count > 0)
				model.ECommerce = new RazorECommerceSettings { IsEmbeddedCart = (bool)HostProject.Shop.GetValue("StoreAndCart"), CheckoutProvider = HostProject.Shop.GetValue("CheckoutProviderType").ToString() };
			ReportProgress(GetProgressInfo(ReadStep).Complete());

			string filesFolderName = publicationInfo.Html != null && !string.IsNullOrEmpty(publicationInfo.Html.AssetsFolderName) ? publicationInfo.Html.AssetsFolderName : "files";
			Directory.CreateDirectory(Path.Combine(publicationInfo.OutputFolder, filesFolderName));
			BookPage[] pages = book.Pages.ToArray();
			var pageModels = new List<RazorPageModel>();
			for (int i = 0; i < pages.Length; i++)
			{
				pageModels.Add(CreatePage(pages[i], filesFolderName));
				ReportProgress(GetProgressInfo(TransferStep).At((i + 1) / (double)pages.Length));
			}
			model.Pages = pageModels;
			ExecutionResult = model;
			publicationState.State = PublicationStateKind.Published;
			ReportProgress(GetProgressInfo(CleanupStep).Complete());
			HandleExecutionResult();
		}

		/// <summary>
		/// A page of the model: its number, name and size, its image (the page's image file, else
		/// its source when that is an image) copied as files/&lt;page number&gt;.&lt;extension&gt;, then
		/// its items.
		/// </summary>
		private RazorPageModel CreatePage(BookPage page, string filesFolderName)
		{
			var pageModel = new RazorPageModel
			{
				Id = page.PageNumber,
				Name = string.IsNullOrEmpty(page.DisplayNumber) ? page.PageNumber.ToString() : page.DisplayNumber,
				UrlHeader = page.Header,
				Size = page.Size,
				SubstrateBackgroundColor = page.BackgroundColor,
				Content = page.PageStore.Items.Select((item, index) => CreateItem(item, page.PageNumber + "_" + (index + 1), filesFolderName)).Where(item => item != null).ToArray()
			};
			string image = page.PageFiles.Normal.Exists ? page.PageFiles.Normal.Path : page.PageFiles.SourceFile.Path;
			string extension = image == null ? null : Path.GetExtension(image).ToLowerInvariant();
			if (!File.Exists(image) || !new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }.Contains(extension))
				return pageModel;

			string name = filesFolderName + "/" + page.PageNumber + extension;
			CopyFile(image, name);
			var address = new Uri(name, UriKind.Relative);
			pageModel.SubstrateImageType = extension == ".png" ? RazorImageFormatType.Png : RazorImageFormatType.Jpeg;
			pageModel.Content = new RazorContentItemBase[] { new RazorImage { PreviewImage = address, Images = new[] { address }, Width = page.Size.Width, Height = page.Size.Height } }.Concat(pageModel.Content).ToArray();
			return pageModel;
		}

		/// <summary>
		/// The model's item for an item of a page, by its kind, at its place and size: an image, its
		/// file copied as files/&lt;name&gt;.&lt;extension&gt;; null for a kind the model has no place
		/// for, or an image whose file is gone.
		/// </summary>
		private RazorContentItemBase CreateItem(SchemaElement item, string name, string filesFolderName)
		{
			var image = item as ImageSchema;
			if (image == null || !File.Exists(image.FilePath))
				return null;
			string file = filesFolderName + "/" + name + Path.GetExtension(image.FilePath).ToLowerInvariant();
			CopyFile(image.FilePath, file);
			var address = new Uri(file, UriKind.Relative);
			var content = new RazorImage { PreviewImage = address, Images = new[] { address } };
			content.SetPosition(item.GetBounds());
			return content;
		}

		/// <summary>
		/// Copies a file into the output folder under the name; a copy whose bytes differ from the
		/// file it replaces gets the time it was written, so a sync sees it changed.
		/// </summary>
		private void CopyFile(string source, string name)
		{
			string target = Path.Combine(publicationInfo.OutputFolder, name);
			bool changed = !File.Exists(target) || !File.ReadAllBytes(target).SequenceEqual(File.ReadAllBytes(source));
			File.Copy(source, target, true);
			if (changed)
				File.SetLastWriteTimeUtc(target, DateTime.UtcNow);
		}

		private ProgressStep StartStep, ReadStep, MergeStep, ConvertStep, CheckStep, SignStep, TransferStep, CleanupStep;
		private PublicationInfo publicationInfo;
		private PublicationState2 publicationState;
	}
}
