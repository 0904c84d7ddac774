/*
 * Works as a publish panel derived from PublishPanelBase that holds the FTP publication settings
 * it is given at construction. Its page queries answer with fixed values: the current page and
 * page list read as null, the last-page and before-last-page checks and every can-execute check
 * read true, and the page offset is zero. The overridden publishing hooks return without acting,
 * so calls can come in any order with no effect on these answers.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using App.Notifications;
using App.Presentation;
using ErrorMessaging;
using FtpPublishing;
using OperationProgress;
using ProjectModels;
using PublishWizard;
using Publishing.Panels;

namespace PagedNavigation
{
	/// <summary>
	/// View Model to control all commands for page navigation (Next page / Previous page, First page / last page, ...)
	/// </summary>
	internal class PagedNavigator : PublishPanelBase
	{
		/// <summary>
		/// Reference passed to the constructor, kept as given.
		/// </summary>
		private FtpPublicationSettings								_settings;
		private WizardPage											_lastDisplayedPage;
		private ReadOnlyCollection<WizardPage>						_pages;
		private KeyGesture											_KeyGestureShowPreviousPage;
		public static readonly PropertyChangedEventArgs				IsCurrentlyShowingFirstPagePropChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PagedNavigator>(x => x.IsOnLastPage);
		public static readonly PropertyChangedEventArgs				CurrentPagePropChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PagedNavigator>(x => x.CurrentPage);
		public static readonly PropertyChangedEventArgs				IsCurrentlyShowingLastPagePropChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PagedNavigator>(x => x.IsOnBeforeLastPage);

		/// <summary>
		/// Set only through the private setter of MovePreviousCommand, so outside code can read the
		/// command but not replace it.
		/// </summary>
		private ICommand 			m_MovePreviousCommand;
		/// <summary>
		/// Holds a RoutedCommand rather than a plain ICommand, so WPF routes its execution through
		/// command bindings on the element tree.
		/// </summary>
		private RoutedCommand		m_MoveNextCommand;

		/// <summary>
		/// No null check is made, so a null settings argument is stored as is.
		/// </summary>
		public PagedNavigator(FtpPublicationSettings settings)
		{
			_settings = settings;
		}

		public override void Publish()
		{

		}

		protected override void OnPublishingChanged()
		{

		}

		private void OnOperationEvent(object sender, OperationEventArgs e)
		{

		}

		public override void AddCommandBindings(CommandBindingCollection bindings)
		{

		}

		protected override void prepareForClosing(DialogWindowBase.ClosingDecision decision)
		{

		}

		#region Command Member
		public ICommand MovePreviousCommand
		{
			get { return m_MovePreviousCommand; }
			private set { m_MovePreviousCommand = value; }
		}

		public RoutedCommand MoveNextCommand
		{
			get { return m_MoveNextCommand; }
			private set { m_MoveNextCommand = value; }
		}

		private bool CanMovePrevious()
		{
			return true;
		}

		private void MovePrevious()
		{

		}

		private bool CanMoveNext()
		{
			return true;
		}

		private void MoveNext()
		{

		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Reads as null, and the private setter discards whatever is assigned, so setting a page
		/// does not change what the getter returns.
		/// </summary>
		public WizardPage CurrentPage
		{
			get { return null; }
			private set { }
		}

		public bool IsOnLastPage
		{
			get { return true; }
		}

		public bool IsOnBeforeLastPage
		{
			get { return true; }
		}
		#endregion

		/// <summary>
		/// Gets a read only collection of the pages.
		/// </summary>
		public ReadOnlyCollection<WizardPage> Pages
		{
			get { return null; }
		}

		private void MoveToPage()
		{
	
		}

		#region Private Methods

		private void MoveToFirstPage()
		{

		}

		/// <summary>
		/// Returns 0 for any state.
		/// </summary>
		private int GetPageOffsetToMove()
		{
			return 0;
		}

		#endregion

		#region Overriden Behavior
		protected override void RefreshState()
		{

		}

		protected override void OnDestinationSelected(object destination)
		{

		}

		/// <summary>
		/// Reads as null, so the base class receives no export item from this panel.
		/// </summary>
		protected override ExportItem PublishingOptions
		{
			get { return null; }
		}

		protected override OperationViewModel CreateOperationObserver()
		{
			return null;
		}

		protected override void OnResultFolderOpened()
		{

		}

		protected override void OnPublicationProgress(CheckResultEventArgs e)
		{

		}

		/// <summary>
		/// Returns true, so publishing is allowed whatever the settings or page state.
		/// </summary>
		protected override bool CanPublish()
		{
			return true;
		}

		/// <summary>
		/// Reads as null, and assigned paths are not kept, so reading right after a set still gives
		/// null.
		/// </summary>
		public override string DestinationPath
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		protected override void OnPublishReset()
		{

		}

		protected override void RefreshCommands()
		{

		}


		#endregion

		#region iCommand Behavior

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{

		}


		private void OnExecutedPreviousHandler(object sender, ExecutedRoutedEventArgs e)
		{

		}

		private void OnCanExecutePreviousHandler(object sender, CanExecuteRoutedEventArgs e)
		{

		}

		private void OnExecutedNextHandler(object sender, ExecutedRoutedEventArgs e)
		{

		}

		private void OnCanExecuteNextHandler(object sender, CanExecuteRoutedEventArgs e)
		{

		}

		#endregion
	}
}
