/*
 * Holds progress state for a bound view and reports each change through PropertyChanged, using
 * change-argument objects built once per property. Run takes the assigned task or asks CreateTask
 * for one, resets progress to zero, sets IsInProgress and starts a one-second dispatcher timer
 * whose ticks re-announce CanCancelNow so bound controls read it again. Protected Raise hooks let
 * subclasses report status, progress, cancel requests and completion, and RaiseCompleted stops the
 * timer and clears IsInProgress. The cancel command's enabled state comes from CanCancelNow, which
 * subclasses may override.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;
using App.Defaults;
using App.Expressions;
using DialogMessaging;
using DialogOptions;
using ErrorMessaging;
using Garnevo.Publisher2.Framework;

namespace OperationProgress
{
    using TimeSpan = System.TimeSpan;

    internal class OperationViewModel : CommandBindingHostBase
    {
        /// <summary>
        /// These argument objects are static and built once, so every instance shares them and
        /// raising a notification allocates nothing; each carries the name of the property its
        /// lambda selects.
        /// </summary>
        public static readonly PropertyChangedEventArgs RemainingTimeArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.RemainingTime);

        public static readonly PropertyChangedEventArgs ProgressStatusArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.ProgressStatus);

        public static readonly PropertyChangedEventArgs IsInProgressArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.IsInProgress);

        public static readonly PropertyChangedEventArgs ProgressValueArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.ProgressValue);

        public static readonly PropertyChangedEventArgs ProgressValueStringArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.ProgressValueString);

        public static readonly PropertyChangedEventArgs IsObservingArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.IsObserving);

        public static readonly PropertyChangedEventArgs IsCancelableArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.IsCancelable);

        public static readonly PropertyChangedEventArgs CanCancelNowArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationViewModel>(x => x.CanCancelNow);

        private string progressStatus;

        private double _progressValue;

        private bool _isInProgress;

        /// <summary>
        /// RaiseStatusChanged passes its argument to this callback; while it is null, status
        /// reports are dropped.
        /// </summary>
        public Action<object> StatusCallback;

        /// <summary>
        /// Created on the first Run and reused by later runs, so only one timer and one Tick
        /// handler ever exist per instance.
        /// </summary>
        private DispatcherTimer _timer;

        private DefaultKind _operation;

        private IExecutableTask _task;

        private ICommand _cancelCommand;

        public DefaultKind LoadOperation()
        {
            return this._operation;
        }

        public void ApplyOperation(DefaultKind operation)
        {
            this._operation = operation;
        }

        public string RemainingTime
        {
            get
            {
                return null;
            }
        }

        public string ProgressStatus
        {
            get
            {
                return this.progressStatus;
            }
            protected set
            {
                // Equal values return early so bindings are not notified when nothing changed;
                // string equality here compares contents.
                if (this.progressStatus == value)
                {
                    return;
                }

                this.progressStatus = value;
                this.onPropertyChanged(ProgressStatusArgs);
            }
        }


        public double ProgressValue
        {
            get
            {
                return this._progressValue;
            }
            // Unlike the other setters there is no equality check, so every assignment raises both
            // notifications, including Run's reset to zero.
            set
            {
                this._progressValue = value;
                this.onPropertyChanged(ProgressValueArgs);
                // ProgressValueString is computed from ProgressValue, so it is announced together
                // with it or bound text would show the old percentage.
                this.onPropertyChanged(ProgressValueStringArgs);
            }
        }

        public string ProgressValueString
        {
            get
            {
                // ProgressValue is treated as a fraction: 0.42 becomes 42 before it is placed into
                // the resource format string.
                return string.Format(Publisher2.Resources.Resources.ProcessObservingWindowViewModeletProgressValue, 100 * this.ProgressValue);
            }
        }

        public bool IsInProgress
        {
            get
            {
                return this._isInProgress;
            }
            protected set
            {
                if (this._isInProgress == value)
                {
                    return;
                }

                this._isInProgress = value;
                this.onPropertyChanged(IsInProgressArgs);
            }
        }

        public bool IsObserving
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsCancelable { get { return true; } }

        public virtual bool CanCancelNow { get { return true; } }

        protected virtual bool canCancelNow()
        {
            return true;
        }

        protected IExecutableTask GetTask()
        {
            return this._task;
        }

        private void SetTask(IExecutableTask task)
        {
            this._task = task;
        }

        public ICommand CancelCommand
        {
            get
            {
                return this._cancelCommand;
            }
            private set
            {
                this._cancelCommand = value;
            }
        }

        public OperationViewModel()
            : base()
        {
            // The execute delegate passes null for the routed arguments, which onCancelExecuted
            // does not read.
            this.CancelCommand =
                new RelayCommand(p => this.onCancelExecuted(this, null), p => this.CanCancelNow);
        }

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            base.AddCommandBindings(commandBindings);
        }

        private void onCancelExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            // Re-announcing CanCancelNow lets bindings pick up a value an override may change once
            // cancellation is requested.
            this.onPropertyChanged(CanCancelNowArgs);
        }

        private void onCancelCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.CanCancelNow;
        }

        public virtual IExecutableTask CreateTask()
        {
            return null;
        }

        public void AssignTask(IExecutableTask task)
        {
            this.SetTask(task);
        }

        public void Run()
        {
            // With no assigned task, CreateTask's result is stored; the base CreateTask returns
            // null, so without AssignTask or an override the task stays null and each Run asks
            // again.
            if (this.GetTask() == null)
            {
                this.AssignTask(this.CreateTask());
            }

            this.ProgressValue = 0;
            this.IsInProgress = true;
            // Calling Run again reuses the existing timer, and the Tick handler is attached only
            // when the timer is created, so repeated runs do not add handlers.
            this.initTimer();
        }

        protected virtual void RaiseStatusChanged(Execution2.ErrorArgs e)
        {
            if (this.StatusCallback != null)
            {
                this.StatusCallback(e);
            }
        }

        protected virtual void RaiseProgressChanged(CheckResultEventArgs e)
        {
            this.RaiseStateChanged();
        }

        protected virtual void RaiseCompleted(Hosting3.ErrorArgs e)
        {
            // The timer is stopped but kept, so a later Run restarts the same instance.
            this.stopTimer();
            this.IsInProgress = false;
            this.RaiseStateChanged();
        }

        protected virtual void RaiseCancelRequested(CancelRequestedArgs e)
        {
            this.RaiseStateChanged();
        }

        protected virtual void RaiseStateChanged()
        {
            // Both names are re-announced so bindings re-read the cancel state and the
            // remaining-time text after progress, cancel-request or completion events.
            this.onPropertyChanged(CanCancelNowArgs);
            this.onPropertyChanged(RemainingTimeArgs);
        }

        protected override void onPropertyChanged(PropertyChangedEventArgs e)
        {
            base.onPropertyChanged(e);
        }

        private void initTimer()
        {
            if (this._timer == null)
            {
                this._timer = new DispatcherTimer();
                // The one-second interval sets how often onTick re-announces CanCancelNow while an
                // operation runs.
                this._timer.Interval = TimeSpan.FromSeconds(1);
                this._timer.Tick += this.onTick;
            }

            this._timer.Start();
        }

        private void stopTimer()
        {
            // The null check covers completion reported before any Run, when no timer has been
            // created yet.
            if (this._timer != null)
            {
                this._timer.Stop();
            }
        }

        /// <summary>
        /// DispatcherTimer raises Tick on the dispatcher of the thread that created it in Run, so
        /// this notification reaches bindings on that thread.
        /// </summary>
        private void onTick(object sender, EventArgs e)
        {
            //Just need to call the notifier so I can poll data

            this.onPropertyChanged(CanCancelNowArgs);
        }
    }
}
