/*
 * A WPF editor window that connects its page browser and two tab panels to keyboard, mouse and
 * drag-and-drop input, and reports visibility, content and size changes through two events. The
 * constructor loads the XAML, hooks the properties pane's focus handler and builds the shortcut
 * bindings, which are attached only once the window has loaded. Activation and focus both send
 * keyboard focus to the page browser. A mouse press records a screen position, and a later drag
 * past the system thresholds closes the property views of the panels in both tab panels. Dropped
 * files go to the grid panel under the cursor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ButtonDialogs;
using Configuration3;
using log4net;

namespace Garnevo.Publisher2.UI.ContentEditor
{
	/// <summary>
	/// Interaction logic for ContentEditorWindow.xaml
	/// </summary>
	internal partial class ContentEditorWindow : ButtonDialogWindow
	{
		/// <summary>
		/// Built in the constructor and held until OnWindowLoaded copies them into InputBindings; a
		/// null array means no shortcuts are attached.
		/// </summary>
		private KeyBinding[] keyBindings;

		public override string AutomationID { get { return null; } }
		/// <summary>
		/// Function that returns the rectangle position of this window by default
		/// </summary>
		/// <param name="settings">The settings of the window.</param>
		/// <returns>The default position. When an empty Rect is returned, the default position will be the center of current screen.</returns>
		internal override Rect GetDefaultPosition(IWindowSettings settings)
		{
			return new Rect();
		}

		public ContentEditorWindow() : base()
		{
            WindowWithPositionName = "ContentEditorWindow";

            // Set some kind of shadow on the window.
            Effect = new System.Windows.Media.Effects.DropShadowEffect() { ShadowDepth = 10, Direction = 315 };

            InitializeComponent();

			// As keyboard focus enters or leaves the properties pane, the handler switches its
			// background between the active and inactive caption colours.
			propertiesWindow.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(propertiesWindowIsKeyboardFocusWithinChanged);

			var shortCutsManager = new ContentEditorShortCutsManager();
			keyBindings = shortCutsManager.createKeyBindings();
		}

		private void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
			if (keyBindings == null)
				return;
			foreach (KeyBinding binding in keyBindings)
				InputBindings.Add(binding);
		}
		
		private void OnWindowIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// NewValue carries the new IsVisible value, so listeners get true when the window is
			// shown and false when it is hidden.
			deployNotifyContentChangedEvent((bool) e.NewValue);
		}

		private void OnPageBrowserIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			deployNotifyContentSizeChanged(pageBrowserSlim.getDisplayableSize());
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			postInit();
			pageBrowserSlim.Focus();
		}

		protected override void OnGotFocus(RoutedEventArgs e)
		{
			postInit();
			pageBrowserSlim.Focus();
		}

		#region Mouse click outside/inside contenteditor
		/// <summary>
		/// Null until the first mouse press, so mouse moves before any press never close
		/// properties.
		/// </summary>
		private Nullable<Point> previousMouseScreenPosition = null;

		private void OnWindowMouseMove(object sender, MouseEventArgs e)
		{
			var isMouseButtonDown =	e.LeftButton == MouseButtonState.Pressed;
			if (isMouseButtonDown && previousMouseScreenPosition != null) {
                Point currentScreenPosition = PointToScreen(e.GetPosition(this));
				var distance = System.Windows.Point.Subtract(currentScreenPosition, previousMouseScreenPosition.Value).Length;
                // The threshold is the sum of both system drag distances: if each is 4, only a
                // move longer than 8 pixels from the press point counts. The press point is not
                // reset, so each further move past it while the button is held runs the closing
                // loops again.
                if (distance > (SystemParameters.MinimumHorizontalDragDistance + SystemParameters.MinimumVerticalDragDistance))
                {
					for (int i = 0; i < leftTabPanel.Items.Count; i++)
					{
						if (leftTabPanel.Items[i] is TabItem)
						{
							((leftTabPanel.Items[i] as TabItem).Content as ContentEditorPanel).closeProperties();
						}
					}

					for (int i = 0; i < rightTabPanel.Items.Count; i++)
					{
						if (rightTabPanel.Items[i] is TabItem)
						{
							((rightTabPanel.Items[i] as TabItem).Content as ContentEditorPanel).closeProperties();
						}
					}
				}
            }
		}
		#endregion Mouse click outside/inside contenteditor

		private void OnWindowMouseDown(object sender, MouseButtonEventArgs e)
		{
            // Stored in screen coordinates so that OnWindowMouseMove compares it with a screen
            // point.
            previousMouseScreenPosition = PointToScreen(e.GetPosition(this));
		}

		#region Drag and drop files
		/// <summary>
		/// Files may be dropped (OnWindowDrop takes them); nothing else.
		/// </summary>
		private void OnWindowDragOver(object sender, DragEventArgs e)
		{
			e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
			e.Handled = true;
		}
        
		private void OnWindowQueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
        }

		private void OnWindowDrop(object sender, DragEventArgs e)
		{
			String[] formats = e.Data.GetFormats();
			// Only the FileDrop format passes this check; the position and hit test below do not
			// depend on the format, so at most one pass does real work.
			for (int k= 0; k < formats.Length; k++) {
				string ky = formats[k];
				if (DataFormats.FileDrop != ky)
					continue;
				var s = e.GetPosition(pageBrowserSlim);
				// Drops outside the page browser's bounds are ignored and leave the event
				// unhandled.
				if (((s.X < 0) || (s.Y < 0) || (s.X >= pageBrowserSlim.ActualWidth) || (s.Y >= pageBrowserSlim.ActualHeight))) {
					continue; // Not in this control...
				}
				DependencyObject hit = pageBrowserSlim.InputHitTest(s) as DependencyObject;
				// Walks up the visual parents from the element under the cursor to the nearest
				// ContentEditorGridPanel; if none is found, hit ends up null.
				while (hit != null && !(hit is ContentEditorGridPanel))
					hit = VisualTreeHelper.GetParent(hit);
				ContentEditorGridPanel target = hit as ContentEditorGridPanel;
				if (target == null)
					continue;
				e.Handled = true;
				// The properties view is opened first when the target reports no editing window,
				// so dropFile runs with that view open.
				if (!target.isEditingWindowAvail())
					target.openPropertiesView();
				target.dropFile(e);
				break;
			}
		}
		#endregion Drag and drop files

		#region Responding to child's events
		private void OnContentChanged() {
            // Uses the default argument, so a content change is reported with true.
            deployNotifyContentChangedEvent();
		}
		#endregion Responding to child's events

		private void propertiesWindowIsKeyboardFocusWithinChanged(Object sender, DependencyPropertyChangedEventArgs e)
		{
			if ((bool)e.NewValue)
			{
				propertiesWindow.Background = UIElements.BrushToFreeze(new SolidColorBrush(SystemColors.ActiveCaptionColor));
			}
			else
			{
				propertiesWindow.Background = UIElements.BrushToFreeze(new SolidColorBrush(SystemColors.InactiveCaptionColor));
			}

		}

		// The window's notifications to whoever shows it: the content was shown, hidden
		// or changed, and the size the page browser has for the content.
		public event EventHandler<bool> ContentChanged;
		public event EventHandler<Size> ContentSizeChanged;

		// Runs on each activation; the window has nothing left to set up once it is built.
		private void postInit()
		{
		}

		private void deployNotifyContentChangedEvent(bool isVisible = true)
		{
			// The event is null when nothing has subscribed, so it is checked before raising.
			if (ContentChanged != null)
				ContentChanged(this, isVisible);
		}

		private void deployNotifyContentSizeChanged(Size size)
		{
			if (ContentSizeChanged != null)
				ContentSizeChanged(this, size);
		}
	}
}
