/*
 * Keeps a rolling list of at most 300 request log entries for a window, filled from the
 * program-wide ChildLogFactory.LogItemAdded event and marshalled onto the UI thread. Copy and
 * clear commands are created and bound in AddCommandBindings, and closing unhooks the log
 * follower.
 */
namespace Collections6
{
    using App.Presentation;
    using App.Windowing2;
    using LogModels;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
	using System.Collections.ObjectModel;
	using RequestLogEvents;

	class LogViewModel : MainWindow2
	{
		public ObservableCollection<LogEntry2> LogItems { get; private set; }

		public ICommand CopyLogCommand { get; set; }
		public ICommand ClearLogCommand { get; set; }

		// The log follower, kept so that closing can unhook it from the program-wide log.
		private readonly System.EventHandler<RequestLogEventArgs> logItemAdded;

		public LogViewModel()
		{
			this.LogItems = new ObservableCollection<LogEntry2>();
			ChildLogFactory.LogItemAdded += logItemAdded = (a, args) =>
			{
				RunOnUiThread(() =>
				{
					// At 300 items the oldest entry is dropped before the new one is appended, so
					// the count never grows past 300.
					if (this.LogItems.Count >= 300)
						LogItems.RemoveAt(0);
					this.LogItems.Add(new LogEntry2(args.GetEntry()));
				});
			};
		}

		public override void AddCommandBindings(CommandBindingCollection Bindings)
		{
			// The command properties stay null until this runs, so bindings to them only work
			// afterwards.
			CopyLogCommand = new RoutedCommand();
			ClearLogCommand = new RoutedCommand();
			Bindings.Add(new CommandBinding(CopyLogCommand, onCopyLogExecuted));
			Bindings.Add(new CommandBinding(ClearLogCommand, onClearLogExecuted));
		}

		private void onCopyLogExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			copyLogToClipboard();
		}

		private void onClearLogExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			LogItems.Clear();
		}

		protected override void prepareForClosing(DialogWindowBase.ClosingDecision closingReason)
		{
			ChildLogFactory.LogItemAdded -= logItemAdded;
		}

		private void copyLogToClipboard()
		{
			// Each entry becomes one line, with the Id padded to four digits (7 gives "0007"), and
			// lines are joined with CRLF.
			var log = LogItems.Select(i => $"{i.Item.Id:D4} {i.Date} {i.Time} {i.Method} {i.Item.Method}");
			var text = string.Join("\r\n", log);
			Clipboard.SetText(text);
		}
	}
}
