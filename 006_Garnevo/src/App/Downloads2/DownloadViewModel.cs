/*
 * A WPF view model for a download notice that exposes download availability, state, status text,
 * progress value and purchase, download, install, pause and balloon commands to a bound view. Each
 * property getter returns a fixed value, and the setters ignore what is assigned. The handler
 * methods, the command binding override, the property-change hook and the dispose override all
 * have empty bodies.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace App.Downloads2
{
    internal class DownloadViewModel : WebNoticeViews.WebNoticeViewModel
    {
        private WebNotices3.WebNotice notice;

        /// <summary>
        /// These shared args are each built once, when the type initializes, from a lambda that
        /// selects their property, so the compiler checks the property reference instead of it
        /// living only in a string.
        /// </summary>
        public static readonly PropertyChangedEventArgs StateChangedArgs =
            App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(_ => _.State);

        private UIElement startPage;

        public static readonly PropertyChangedEventArgs ShowUserNotifierArgs =
            App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(_ => _.ShowUserNotifier);

        public static readonly PropertyChangedEventArgs UserAttentionNeedArgs =
            App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(_ => _.UserAttentionNeed);

        public static readonly PropertyChangedEventArgs DownloadStatusMessageArgs =
            App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(_ => _.DownloadStatusMessage);

        public static readonly PropertyChangedEventArgs DownloadProgressValueArgs =
            App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(_ => _.DownloadProgressValue);

        private readonly Formatting.AbbreviatedFormatter formatter;
        private Downloads3.DownloadState? state;
        private string downloadStatusMessage;
        private double downloadProgressValue;
        private ICommand purchaseCommand;
        private ICommand downloadCommand;
        private ICommand installCommand;
        private ICommand pauseCommand;
        private ICommand balloonCommand;

        public bool DownloadAvailable { get { return true; } }

        /// <summary>
        /// The getter returns default(DownloadState), the enum's zero value, whatever the state
        /// field holds.
        /// </summary>
        public Downloads3.DownloadState State
        {
            get
            {
                return default(Downloads3.DownloadState);
            }
        }

        public bool HistoryAvailable { get { return true; } }
        public UIElement HistoryXaml { get { return null; } }

	/// <summary>
	/// The setter discards any assigned value, so the getter keeps returning true after a binding
	/// writes false.
	/// </summary>
	public bool ShowUserNotifier { get { return true; ; } set {;} }
	public bool UserAttentionNeed { get { return true; } }

        public bool IsReady19()
        {
            return true;
        }

	public bool IsUpgrade { get { return true; } }
	public bool IsBasic { get { return true; } }

	/// <summary>
	/// Assignments are ignored, and reads give null, so a view bound here shows no text.
	/// </summary>
	public string DownloadStatusMessage { get { return null; } set {;} } 

	/// <summary>
	/// Reads always give 0, regardless of any progress value assigned.
	/// </summary>
	public double DownloadProgressValue { get { return 0; } set {;} } 


	/// <summary>
	/// Each command property returns null, so a button bound to one gets no command, and its
	/// private setter drops whatever is assigned.
	/// </summary>
	public ICommand PurchaseCommand { get { return null; } private set {;} } 
	public ICommand DownloadCommand { get { return null; } private set {;} } 
	public ICommand InstallCommand { get { return null; } private set {;} } 
	public ICommand PauseCommand { get { return null; } private set {;} } 

	public ICommand BalloonCommand { get { return null; } private set {;} } 
		
	public Uri AnimatedGifUri20 { get { return null; } } 

	/// <summary>
	/// This override does nothing and does not call the base, so no extra work runs on property
	/// changes.
	/// </summary>
	protected override void onPropertyChanged(PropertyChangedEventArgs args)
        {
        }
    public string BalloonText { get { return null; } }

    public string StartPageText { get { return null; } }


    private void startDownloadProgressTimer(object sender, EventArgs e)
        {
        }

        private void showDownloadProgress(object sender, Execution2.ErrorArgs e)
        {
        }


        /// <summary>
        /// This override adds nothing to the collection it is given.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
        }

        private void executeInstall(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void executeDownloadVersion(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void executePauseDownloadVersion(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void executeGoToShop(object sender, ExecutedRoutedEventArgs e)
        {
        }
        private void executeGoToBalloonAction(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// This override has an empty body and does not call the base onDispose.
        /// </summary>
        protected override void onDispose(bool disposing)
        {
        }
    }

}
