/*
 * Holds what a cancelable operation view model needs to run project actions: a project command
 * context, the actions it supports, and a short progress status that tells property-changed
 * listeners when it changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using App.Expressions;
using App.Notifications;
using App.ProjectActions;
using App.ProjectCommands;
using DialogOptions;
using EventSubscriptions;
using Execution2;
using OperationProgress;
using ServiceLifetimes;

namespace ProjectActions2 {
	internal class ProjectActionRunner : OperationViewModel {
		/// <summary>
		/// Built once and reused for every ProgressStatusShort notification.
		/// </summary>
		public static readonly PropertyChangedEventArgs ProgressStatusShortChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<ProjectActionRunner>(a => a.ProgressStatusShort);

		private string _progressStatusShort;

		protected IProjectCommands projectContext;
		protected IEnumerable<ProjectAction> supportedProjectActions;
		protected ServiceLifetime<IProjectCommands> projectActionList;

		public string ProgressStatusShort {
			get { return _progressStatusShort; }
			// Setting the same string again returns early, so listeners hear only real changes,
			// and only subclasses can set it.
			protected set {
				if (_progressStatusShort == value)
					return;
				_progressStatusShort = value;
				OnPropertyChanged(ProgressStatusShortChangedEventArgs);
			}
		}

		public override bool IsCancelable {
			get { return true; }
		}

		/// <summary>
		/// Together with IsCancelable, this means cancellation is offered and accepted at any
		/// moment.
		/// </summary>
		protected override bool canCancelNow() {
			return true;
		}

		/// <summary>
		/// The params array is stored as given, so a call that passes no actions stores an empty
		/// array rather than null.
		/// </summary>
		public ProjectActionRunner(IProjectCommands a, params ProjectAction[] supportedProjectActions) {
			projectContext = a;
			this.supportedProjectActions = supportedProjectActions;
		}

		private void OnOperationEvent(object a, OperationEventArgs b) {
		}

		protected virtual void OnLoaded() {
		}

		protected override void RaiseStatusChanged(ErrorArgs a) {
		}

		protected override void RaiseStateChanged() {
		}

		public override IExecutableTask CreateTask() {
			return null;
		}

		protected WeakEventSubscriber CreateEventSubscriber() {
			return null;
		}

		/// <summary>
		/// Subclasses override this to give a title; the base returns "undefined".
		/// </summary>
		protected virtual string GetTitle() {
			return "undefined";
		}

		protected override void onDispose(bool x) {
		}
	}
}
