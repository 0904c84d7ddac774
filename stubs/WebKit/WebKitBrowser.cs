// Stand-in for WebKit.NET's WebKitBrowser, the Windows Forms browser control the user guide window
// shows its pages in. The members it calls (IsBusy, Navigate, Stop, the Navigating and Navigated
// events) are those of the framework's WebBrowser control, which does the work.
namespace WebKit
{
    public class WebKitBrowser : System.Windows.Forms.WebBrowser
    {
    }
}
