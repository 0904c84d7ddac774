/*
 * Abstract base for modal WPF dialog windows, which subclasses must give an automation ID. The
 * constructor forwards every size change, and OnWindowEventRaised forwards whatever event it is
 * attached to, to DialogWindowRegistry with this window as sender. OnStateChanged keeps the latest
 * window state in lastState.
 */
using Garnevo.Publisher2.DialogUtils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Configuration3;

namespace ButtonDialogs
{
  /// <summary>
  /// This is the base class for the standard dialog windows that are
  /// modal and contain multiple "standard look" buttons at the bottom
  /// right.
  /// </summary>
  public abstract class ButtonDialogWindow : Window
  {
    private bool hasCalledShow;
    private System.Windows.WindowState lastState;

    public abstract string AutomationID { get; }

    protected virtual bool CanAutoFocusDefaultButton()
    {
      return true;
    }
    public virtual bool AutoFocusDefaultButton
    {
      get { return true; }
    }

    public ButtonDialogWindow()
    {
      // Subscribed in the constructor, so the registry sees size changes from the first layout
      // onward.
      this.SizeChanged += OnWindowSizeChanged;

    }
    protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
    {
      DialogWindowRegistry.OnWindowSizeChanged(sender, e);
    }
    protected void OnWindowEventRaised(object sender, EventArgs e)
    {
      // Whatever event this is attached to is reported to the registry as a window close.
      DialogWindowRegistry.OnWindowClosed(sender, e);
    }


    /// <summary>
    /// Depth-first walk of the logical tree that yields buttons in tree order.
    /// </summary>
    static IEnumerable<Button> GetChildButtons(DependencyObject root)
    {
      foreach (object childObj in LogicalTreeHelper.GetChildren(root))
      {
        DependencyObject child = childObj as DependencyObject;
        // Logical children that are not DependencyObjects, such as plain string content, are
        // skipped.
        if (child == null) continue;
        // A Button is yielded without searching inside it, so buttons nested in a button are not
        // returned.
        if (child is Button) yield return (Button)child;
        else foreach (Button button in GetChildButtons(child))
            yield return button;
      }
    }

    protected virtual void focusDefaultButton()
    {
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
      try
      {
        base.OnSourceInitialized(e);
      }
      catch (Exception ex)
      {
      }

    }



    protected override void OnChildDesiredSizeChanged(UIElement child)
    {
      base.OnChildDesiredSizeChanged(child);
    }

    internal virtual Rect GetDefaultPosition(IWindowSettings windowHost)
    {
      return new Rect();
    }

    protected override void OnStateChanged(EventArgs e)
    {
      // Stored before the base call raises StateChanged, so handlers already find the new state
      // here.
      lastState = this.WindowState;
      base.OnStateChanged(e);
    }

    public void RefreshLayout()
    {

    }

    public void Dismiss()
    {

    }

    // The name the window's position is stored under (ContentEditorWindow).
    public string WindowWithPositionName { get; set; }
  }
}
