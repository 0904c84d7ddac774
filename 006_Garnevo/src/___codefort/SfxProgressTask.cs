namespace ___codefort
{
    /// <summary>
    /// Packs the published output folder into a self-extracting executable and/or a zip next to
    /// fmeh.PackagePath, reporting progress through weighted steps. InitializeProgressManager
    /// registers the archive steps only when MakeSfx is set, and it has to run first so that the
    /// counters reported during execution are registered. PerformExecution writes the archives and
    /// sets the package folder as ExecutionResult.
    /// </summary>
    internal class SfxProgressTask : ProgressManagedOperation
    {
        private ProgressCounter initStep;
        private ProgressCounter sfxStep;
        private ProgressCounter sfxPackStep;
        private ProgressCounter finishStep;

		public SfxProgressTask(IHostProject hostProject, PublicationInfo publicationInfo)
			: base(hostProject, publicationInfo)
        {
            // Weights are initStep 2, sfxStep 40, sfxPackStep 10 and finishStep 1, so the total is
            // 53 with MakeSfx and 3 without.
            initStep = new ProgressCounter(2.0);
            sfxStep = new ProgressCounter(40.0);
            sfxPackStep = new ProgressCounter(10.0);
            finishStep = new ProgressCounter(1.0);
		}
        /// <summary>Initializes the system prior to starting the execution task.</summary>
        protected override void InitializeProgressManager()
		{
            base.InitializeProgressManager();
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(initStep);
			// The same MakeSfx flag controls the save in PerformExecution, so registered steps
			// match reported ones.
			if (fmeh.MakeSfx)
            {
                CurrentProgressManager.__ne865c830494e4e00dd36b5f2(sfxStep);
                CurrentProgressManager.__ne865c830494e4e00dd36b5f2(sfxPackStep);
			}
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(finishStep);
		}

        /// <summary>
        /// Packs the published files of the output folder: a self-extracting archive
        /// (PackagePath.exe) when MakeSfx, a zip archive (PackagePath.zip) when PackToZip. The
        /// package's folder is the ExecutionResult.
        /// </summary>
        protected override void PerformExecution()
        {
            // The folder comes from PackagePath without its last segment, so "C:\out\book" gives
            // "C:\out". A root path yields null, and CreateDirectory then throws
            // ArgumentNullException.
            string folder = System.IO.Path.GetDirectoryName(fmeh.PackagePath);
            System.IO.Directory.CreateDirectory(folder);
            // One archive holding the whole output folder is shared by both saves and disposed at
            // the end of the using block.
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddDirectory(fmeh.OutputFolder);
                ReportProgress(GetProgressInfo(initStep).Complete());
                if (fmeh.MakeSfx)
                {
                    // The extractor defaults to a folder under %USERPROFILE% named after
                    // PackagePath's last segment, for example %USERPROFILE%\book for
                    // "C:\out\book", and runs Html5\index.html after extraction.
                    zip.SaveSelfExtractor(fmeh.PackagePath + ".exe", new Ionic.Zip.SelfExtractorSaveOptions { Flavor = Ionic.Zip.SelfExtractorFlavor.WinFormsApplication, DefaultExtractDirectory = "%USERPROFILE%\\" + System.IO.Path.GetFileName(fmeh.PackagePath), PostExtractCommandLine = "Html5\\index.html" });
                    ReportProgress(GetProgressInfo(sfxPackStep).Complete());
                }
                // Independent of MakeSfx, so both archives, either one or neither may be written.
                if (fmeh.PackToZip)
                    zip.Save(fmeh.PackagePath + ".zip");
            }
            // Set even when neither flag wrote an archive.
            ExecutionResult = folder;
            ReportProgress(GetProgressInfo(finishStep).Complete());
            HandleExecutionResult();
        }
	}
}
