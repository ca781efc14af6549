// Stand-in for the CefSharp core types (CefSharp.dll / CefSharp.Core.dll): the enums, settings,
// event args and small interfaces the browser wrappers of part 011 use. No Chromium behind them.
using System;
using System.Collections.Specialized;
using System.IO;

namespace CefSharp
{
    public enum CefState { Default, Enabled, Disabled }
    [Flags]
    public enum CefEventFlags { None = 0, CapsLockOn = 1, ShiftDown = 2, ControlDown = 4, AltDown = 8 }
    public enum CefMenuCommand { NotFound = -1 }
    public enum CefJsDialogType { Alert, Confirm, Prompt }
    public enum CefFileDialogMode { Open, OpenMultiple, OpenFolder, Save }
    public enum CefReturnValue { Cancel, Continue, ContinueAsync }
    /// <summary>
    /// Only a few of CEF's network error codes are declared here, but each value matches
    /// Chromium's, such as -105 for a host name that cannot be resolved.
    /// </summary>
    public enum CefErrorCode { None = 0, Failed = -2, Aborted = -3, ConnectionRefused = -102, ConnectionFailed = -104, NameNotResolved = -105 }
    public enum CefTerminationStatus { AbnormalTermination, ProcessWasKilled, ProcessCrashed }
    public enum UrlRequestStatus { Unknown, Success, IoPending, Canceled, Failed }
    public enum WindowOpenDisposition { Unknown, CurrentTab, NewForegroundTab, NewBackgroundTab, NewPopup, NewWindow }
    public enum KeyType { RawKeyDown, KeyDown, KeyUp, Char }
    public enum FilterStatus { NeedMoreData, Done, Error }
    [Flags]
    public enum TransitionType { LinkClicked = 0, Explicit = 1, ForwardBack = 0x01000000 }

    public interface IBrowserSettings { }
    public class BrowserSettings : IBrowserSettings
    {
        public int DefaultFontSize { get; set; }
        public CefState Databases { get; set; }
    }

    public class RequestContextSettings
    {
        public string CachePath { get; set; }
    }

    public class RequestContext
    {
        /// <summary>
        /// Unlike CefSharp, where this constructor sets up a Chromium request context, the stub
        /// only keeps the cache path from the settings.
        /// </summary>
        public RequestContext(RequestContextSettings settings) { CachePath = settings?.CachePath; }
        public string CachePath { get; }
    }

    public interface IBrowser { }
    public interface IFrame
    {
        bool IsMain { get; }
        string Url { get; }
        void Copy();
        void Cut();
        void Paste();
        void SelectAll();
        /// <summary>The stand-in has no script engine: the script is not run.</summary>
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
    }

    public interface IRequest
    {
        ulong Identifier { get; }
        string Url { get; }
        string Method { get; }
        string ReferrerUrl { get; }
        TransitionType TransitionType { get; }
        NameValueCollection Headers { get; set; }
    }
    public interface IResponse
    {
        int StatusCode { get; }
        string MimeType { get; }
    }
    public interface IResponseFilter : IDisposable
    {
        bool InitFilter();
        FilterStatus Filter(Stream dataIn, out long dataInRead, Stream dataOut, out long dataOutWritten);
    }

    public interface IContextMenuParams { }
    public interface IMenuModel { bool Clear(); }
    public interface IRunContextMenuCallback { }
    public interface IBeforeDownloadCallback { bool IsDisposed { get; } void Continue(string downloadPath, bool showDialog); }
    public interface IDownloadItemCallback : IDisposable { bool IsDisposed { get; } }
    public interface IJsDialogCallback { void Continue(bool success, string userInput = null); }
    public interface IFileDialogCallback { void Continue(int selectedAcceptFilter, System.Collections.Generic.List<string> filePaths); }
    public interface IPopupFeatures { }
    public interface IWindowInfo { }
    public interface IDomNode { }
    public interface IAuthCallback { }
    public interface IRequestCallback { }
    public interface ISslInfo { }

    public class DownloadItem
    {
        public string FullPath { get; set; }
        public string SuggestedFileName { get; set; }
        public bool IsInProgress { get; set; }
        public bool IsComplete { get; set; }
    }

    public class JavascriptResponse
    {
        public string Message { get; set; }
        public bool Success { get; set; }
        public object Result { get; set; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(IFrame frame, CefErrorCode errorCode, string failedUrl) { Frame = frame; ErrorCode = errorCode; FailedUrl = failedUrl; }
        public IFrame Frame { get; }
        public CefErrorCode ErrorCode { get; }
        public string FailedUrl { get; }
    }
    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IFrame frame, int httpStatusCode) { Frame = frame; HttpStatusCode = httpStatusCode; }
        public IFrame Frame { get; }
        public int HttpStatusCode { get; }
    }
    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address) { Address = address; }
        public string Address { get; }
    }
    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool canGoForward, bool canGoBack, bool isLoading) { CanGoForward = canGoForward; CanGoBack = canGoBack; IsLoading = isLoading; }
        public bool CanGoForward { get; }
        public bool CanGoBack { get; }
        public bool IsLoading { get; }
    }
}
