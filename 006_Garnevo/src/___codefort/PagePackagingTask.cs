/*
 * Sets up a packaging task for a project. The constructor snapshots the pages that carry GUI
 * elements, along with the settings source, page layout, output options and target path, and
 * creates five progress steps. The progress manager later registers either the four packaging
 * steps or the validation step alone.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ___codefort
{
	internal partial class PagePackagingTask : CancellableOperation
	{
		public PagePackagingTask(AppState project, string targetPath)
			: base(project, TaskKind.Packaging)
		{
			PendingStreams = new Queue<Stream>();

			ValidationStep = new ProgressStep(1);
			PackagingStep = new ProgressStep(5);
			IndexStep = new ProgressStep(1);
			CompressionStep = new ProgressStep(1);
			FinalizeStep = new ProgressStep(2);

			// Pages without GUI elements are dropped, and the rest are sorted by ExportedPosition,
			// so later steps see them in export order.
			sortedPages = (from p in project.Book.Pages where p.GuiElementsSpecified select p).OrderBy(p => p.ExportedPosition).ToList();

			settingsSource = project.Configuration.SettingsSource;

			pageLayout = project.Book.PageLayout;

			outputOptions = project.Publishing.OutputOptions;

			this.targetPath = targetPath;
		}

		/// <summary>
		/// ProcessorProgressManager initialization (StepCounts).
		/// </summary>
		protected override void InitializeProgressManager()
		{
			base.InitializeProgressManager();

			// Unless the flag is exactly true, only ValidationStep is registered; the return keeps
			// the two sets apart.
			if (includeAllSteps == true)
			{
				CurrentProgressManager.AddStep(PackagingStep);
				CurrentProgressManager.AddStep(IndexStep);
				CurrentProgressManager.AddStep(CompressionStep);
				CurrentProgressManager.AddStep(FinalizeStep);
				return;
			}

			CurrentProgressManager.AddStep(ValidationStep);
		}
	}
}
