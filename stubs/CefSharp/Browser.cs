// Stand-in for CefSharp's core types (the Chromium embedding library, not served by any registry):
// only the members that the program's browser control uses. Nothing is rendered and no script
// runs; navigation goes through the request handler and raises the load events.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public interface IWebBrowser { }
    public interface IBrowser { }
    public interface IFrame { }
    public interface IResponse { }
    public interface IRequestCallback { }
    public interface IContextMenuParams { }
    public interface IWindowInfo { }
    public interface ISslInfo { }
    public interface IRunContextMenuCallback { }
    public interface IResponseFilter { }
    public interface IPopupFeatures { }
    public interface IBrowserSettings { }
    public interface IAuthCallback { }
    public interface IContextMenuHandler { }
    public interface IDownloadHandler { }
    public interface ILifeSpanHandler { }

    public interface IRequestHandler
    {
        /// <summary>Returns true to cancel the navigation.</summary>
        bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, bool isRedirect);
    }

    public interface IRequest
    {
        string Url { get; }
        TransitionType TransitionType { get; }
    }

    public interface IMenuModel
    {
        bool Clear();
    }

    public interface IBeforeDownloadCallback
    {
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback
    {
        void Cancel();
    }

    public class DownloadItem
    {
        public string FullPath { get; set; }
    }

    public enum TransitionType { LinkClicked = 0, Explicit = 1 }
    public enum CefReturnValue { Cancel = 0, Continue = 1 }
    public enum LogSeverity { Warning = 2 }
    public enum CefState { Default = 0, Enabled = 1, Disabled = 2 }
    public enum WindowOpenDisposition { }
    public enum CefMenuCommand { }
    public enum CefEventFlags { }
    public enum CefErrorCode { }
    public enum CefTerminationStatus { }
    public enum UrlRequestStatus { }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading) { IsLoading = isLoading; }
        public bool IsLoading { get; private set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url) { Url = url; }
        public string Url { get; private set; }
    }

    public class BrowserSettings : IBrowserSettings
    {
        public CefState WebSecurity { get; set; }
    }

    /// <summary>Outcome of a script evaluation.</summary>
    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }

    /// <summary>A navigation request made by Load.</summary>
    internal class Request : IRequest
    {
        public Request(string url, TransitionType transitionType) { Url = url; TransitionType = transitionType; }
        public string Url { get; private set; }
        public TransitionType TransitionType { get; private set; }
    }
}
