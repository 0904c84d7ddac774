/*
 * Hosts a Windows Forms Flash control inside a WPF UserControl through a WindowsFormsHost and
 * exposes it as a script bridge. Outgoing calls enter through CallFunction, which queues them
 * until IsReady is set and otherwise runs them on the control's thread. Calls from the movie
 * arrive through OnFlashCall and are passed to ForwardCallback. ForwardCallback raises
 * CallbackRaised, and when the function name matches the subclass's SwfReadyCallbackName it marks
 * the player ready, drains the queue and resizes the control.
 */
using f_in_box__lib;
using App.Sessions.Events;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using CallbackTracking;
using NativeRect = System.Drawing.Rectangle;
using NativeSize = System.Drawing.Size;

namespace FlashControlHost
{
  internal abstract partial class FlashPlayerBase : UserControl, ICallbackTracker, IScriptBridge, IDisposable
  {
    protected readonly f_in_box__control FlashControl;

    internal bool IsReady;

    public event EventHandler CanExecuteCallsChanged;

    public FlashPlayerBase()
    {
      FlashControl = new f_in_box__control();
      FlashControl.Dock = System.Windows.Forms.DockStyle.Fill;
      FlashControl.SizeChanged += _flashHost_SizeChanged;
      FlashControl.OnFlashCall += flashHost_FlashCall;
      // The helper takes handled by ref, so the event flag is copied into a local and written back
      // afterwards.
      FlashControl.KeyUp += ( sender, e ) =>
      {
        bool handled = e.Handled;
        _flashHost_KeyUp( sender, e.KeyData, ref handled );
        e.Handled = handled;
      };

      Content = new WindowsFormsHost { Child = FlashControl };
    }

    public virtual void LoadMediaFromUrl( string mediaUrl )
    {
      RunWhenReady( () => FlashControl.FlashMethod_LoadMovie( 0, mediaUrl ) );
    }

    #region IScriptBridge Members

    abstract internal string SwfReadyCallbackName { get; }

    public void Reset()
    { }

    public bool CanExecuteCalls
    {
      get { return true; }
      private set { } // Will always be true.
    }

    protected virtual void onCanExecuteCallsChanged()
    {
      if ( CanExecuteCallsChanged != null )
      {
        CanExecuteCallsChanged( this, new EventArgs() );
      }
    }

    public bool IsSwfReady
    {
      get { return true; } // Will always be 'ready'.
    }

    /// <summary>
    /// Before the ready callback arrives, the call is queued and null is returned, so early callers
    /// never see its result. Once ready, the call runs synchronously, using Invoke from other
    /// threads so the result can still be returned.
    /// </summary>
    public string CallFunction( string swfFunction, string returnType, string[] swfParameters )
    {
      if ( !IsReady )
      {
        queueFunctionCall( swfFunction, returnType, swfParameters );
        return null;
      }

      if ( FlashControl.InvokeRequired )
      {
        string result = null;
        FlashControl.Invoke( new Action( () =>
        {
          result = callFunction( swfFunction, returnType, swfParameters );
        } ) );

        return result;
      }

      return callFunction( swfFunction, returnType, swfParameters );
    }

    public event EventHandler<SessionEventArgs> CallbackRaised;

    public event EventHandler<SessionEventArgs> UnhandledCallback;

    protected void RaiseCallbackRaised( SessionEventArgs args )
    {
      if ( CallbackRaised != null )
      {
        CallbackRaised( this, args );
      }
    }

    protected void RaiseUnhandledCallback( SessionEventArgs args )
    {
      if ( UnhandledCallback != null )
      {
        UnhandledCallback( this, args );
      }
    }
    #endregion

    #region Image Support
    /// <summary>
    /// The bitmap takes the control's current pixel size, and the caller owns it and should dispose
    /// it. A zero width or height makes the Bitmap constructor throw.
    /// </summary>
    public Bitmap MakeSnapShot()
    {
      int width = FlashControl.Width;
      int height = FlashControl.Height;

      Bitmap bmp = new Bitmap( width, height );
      
      this.FlashControl.DrawToBitmap(bmp, new NativeRect(0, 0, width, height));

      return bmp;
    }
    #endregion

    private void _flashHost_KeyUp( object sender, System.Windows.Forms.Keys keyData, ref bool handled )
    {
      // Modifier bits are masked off so only the key code is matched. Ctrl+Z hides the whole
      // player only when the user preference flag is true, and all other keys leave handled
      // unchanged.
      switch (keyData & System.Windows.Forms.Keys.KeyCode)
      {
        case System.Windows.Forms.Keys.Z:
          var f = Garnevo.Publisher2.AppSettings.UserPreferences.Current.System.PreventScreenShareZFlash;
          if ((keyData & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control && f == true)
          {
            this.Visibility = System.Windows.Visibility.Hidden;
          }
          break;
        default:
          return;
      }
    }

    protected void ForwardCallback( FlashPlayerBase host, SessionEventArgs args )
    {
      bool handled = false;
      host.RaiseCallbackRaised( args );
      handled = args.Handled;

      // If a CallbackRaised subscriber sets Handled, UnhandledCallback is not raised. The ready
      // callback is never reported as unhandled, even when no subscriber handles it.
      if ( args.FunctionName == host.SwfReadyCallbackName || handled )
      {
        if ( args.FunctionName == host.SwfReadyCallbackName )
        {
          // IsReady is set before the queue is drained, so later CallFunction calls go straight to
          // the movie instead of queuing. Queued calls then run in arrival order, and their
          // results are discarded.
          host.IsReady = true;
          host.onCanExecuteCallsChanged();
          host.processCallQueue();
          host.forceLayout();
        }
      }
      else
      {
        host.RaiseUnhandledCallback( args );
      }
    }

    /// <summary>
    /// This does not wait for readiness; it only runs the action synchronously on the control's
    /// thread.
    /// </summary>
    protected void RunWhenReady( Action action )
    {
      if ( FlashControl.InvokeRequired )
      {
        FlashControl.Invoke( action );
      }
      else
      {
        action();
      }
    }

    private void forceLayout()
    {
      // ActualWidth and ActualHeight are truncated to ints, so 640.7 becomes 640.
      RunWhenReady( () => FlashControl.Size = new NativeSize( (int)ActualWidth, (int)ActualHeight ) );
    }

    public virtual void Dispose()
    {
      // Cleanup.
      FlashControl.SizeChanged -= _flashHost_SizeChanged;
      FlashControl.OnFlashCall -= flashHost_FlashCall;
      FlashControl.Dispose();
      var formsHost = Content as WindowsFormsHost;
      if ( formsHost != null )
      {
        formsHost.Dispose();
      }
    }

    private static void _flashHost_SizeChanged( object sender, EventArgs e )
    {
    }
  }
}
