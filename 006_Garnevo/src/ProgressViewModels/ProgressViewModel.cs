/*
 * Exposes sync progress for display: a translated status line, a fraction from 0 upward and a
 * percent string derived from it. Report is the only outside way to move the progress, because the
 * Progress setter is private. After storing the fraction, Report raises change events for both the
 * fraction and its text, because the text has no setter and so raises no event of its own.
 * IsInProgress is fixed at true.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LoadStates;
using Translations;
using ViewModels2;

namespace ProgressViewModels
{
    class ProgressViewModel : ViewModelBase
    {
        private double progress = 0.0;

        /// <summary>
        /// Starts as the translated "SynchronizingContent" text followed by an ellipsis character;
        /// the setter replaces it without raising StatusChangedArgs.
        /// </summary>
        private string status = $"{TranslationManager.GetTranslation("SynchronizingContent")}\u2026";

        /// <summary>
        /// Built once per type and reused, so each raise passes the same event-args instance
        /// instead of building a new one.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsInProgressChangedArgs = App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<ProgressViewModel>(x => x.IsInProgress);
        public static readonly PropertyChangedEventArgs StatusChangedArgs = App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<ProgressViewModel>(x => x.Status);
        public static readonly PropertyChangedEventArgs ProgressChangedArgs = App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<ProgressViewModel>(x => x.Progress);
        public static readonly PropertyChangedEventArgs ProgressValueStringChangedArgs = App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<ProgressViewModel>(x => x.ProgressValueString);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProgressViewModel(LoadState type) : base(type)
        { }

        public bool IsInProgress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }

        public string Status { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return status; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { status = value; } }

        public double Progress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return progress; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { progress = value; } }

        /// <summary>
        /// Scales the fraction to percent with at most one decimal: 0.375 gives "37.5 %" and 0.5
        /// gives "50 %". At 0 the "#.#" pattern prints no digits, so the text is just " %".
        /// </summary>
        public string ProgressValueString { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return $"{Progress * 100.0:#.#} %"; } }

        /// <summary>
        /// Reports the work done: current of total steps.
        /// </summary>
        public void Report(int current, int total)
        {
            // The cast forces floating-point division, since 3 / 8 in integers would give 0.
            // Report(3, 8) stores 0.375, and a total of 0 or less stores 0. current is not
            // clamped, so Report(5, 4) stores 1.25, shown as "125 %".
            Progress = total > 0 ? (double)current / total : 0.0;
            RaisePropertyChanged(ProgressChangedArgs);
            RaisePropertyChanged(ProgressValueStringChangedArgs);
        }
    }
}
