/*
 * Runs a sequence of IBackupCreator converters on a file as one backup operation, where each
 * converter takes the file the previous one produced. InitializeProgressManager has to run before
 * PerformExecution. It creates one ProgressCounter per converter, registers it with the base
 * progress manager and records it in progressByConverter. PerformExecution then looks each
 * converter up in that map to report its start and end. The chain stops at the first failed result
 * or when cancellation is pending, and the last result is passed to HandleExecutionResult.
 */
namespace ___codefort
{
    internal class ConverterChain : BackupOperationBase
    {
        /// <summary>
        /// Enumerated once in each method, so its order sets the order of conversion and of
        /// progress steps.
        /// </summary>
        private System.Collections.Generic.IEnumerable<IBackupCreator> converters;
        private string sourceFilePath;
        /// <summary>
        /// A converter listed twice makes Add throw ArgumentException during progress setup, and a
        /// converter missing from the map makes the lookup in PerformExecution throw
        /// KeyNotFoundException.
        /// </summary>
        private System.Collections.Generic.Dictionary<IBackupCreator, ProgressCounter> progressByConverter = new System.Collections.Generic.Dictionary<IBackupCreator, ProgressCounter>();

        public ConverterChain(string sourceFilePath, System.Collections.Generic.IEnumerable<IBackupCreator> converters, string backupFolderPath)
            : base(backupFolderPath)
        {
            this.converters = converters;
            this.sourceFilePath = sourceFilePath;
        }
        ///--------------------------------------------------------------------------
        /// <summary>
        /// Runs each converter in turn on the output of the previous one
        /// </summary>
        ///--------------------------------------------------------------------------
        protected override void PerformExecution()
        {
            // The first converter reads the original file. After that the variable holds the
            // previous converter's output path.
            string currentSourceFilePath = this.sourceFilePath;
            foreach (IBackupCreator imageConverter in converters)
            {
                var progressManager = progressByConverter[imageConverter];

                this.CurrentProgressInfo = this.GetProgressInfo(progressManager);
                this.ReportProgress(this.CurrentProgressInfo.__ne642ee2416b33861a7c4f76a());

                // The converter receives this operation as its second argument.
                ConversionResult compressionResult = imageConverter.Convert(currentSourceFilePath, this);
                // Overwritten on each pass, so ExecutionResult ends up as the result of the last
                // converter that ran.
                base.ExecutionResult = compressionResult;

                this.ReportProgress(this.CurrentProgressInfo.__n8f21f607a4a7e8c8847be725());

                // A failed result or a pending cancellation ends the chain. The result that ended
                // it is the one handed to HandleExecutionResult.
                if (!compressionResult.Success || this.CancellationPending)
                {
                    break;
                }

                // For example, with converters A then B, B converts the file at A's result dWf
                // rather than the original source path.
                currentSourceFilePath = compressionResult.dWf;

            }
            // Also reached when the converter list is empty, and then the loop never assigns
            // ExecutionResult.
            this.HandleExecutionResult();
        }

        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();

            // Clearing first drops counters from any earlier run, so calling this again rebuilds
            // the map without duplicate-key errors.
            this.progressByConverter.Clear();

            foreach (IBackupCreator imageConverter in converters)
            {

                // Every converter gets an equal weight of 5.0, so with three converters each step
                // counts as a third of the registered converter progress.
                ProgressCounter progressManager = new ProgressCounter(5.0);

                base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(progressManager);

                progressByConverter.Add(imageConverter, progressManager);
            }

        }

	}
}
