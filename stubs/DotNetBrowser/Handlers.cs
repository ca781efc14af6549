// Stand-in for the DotNetBrowser handler types (DotNetBrowser.dll): IHandler<,> and its
// delegate-backed implementations, and the parameter/response classes the wrappers of part 011 use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DotNetBrowser.Browser;
using DotNetBrowser.Downloads;
using DotNetBrowser.Frames;
using DotNetBrowser.Geometry;
using DotNetBrowser.Net;

namespace DotNetBrowser.Handlers
{
    public interface IHandler<in TParameters> { void Handle(TParameters parameters); }
    public interface IHandler<in TParameters, out TResult> { TResult Handle(TParameters parameters); }
    public interface IAsyncHandler<in TParameters, TResult> { Task<TResult> Handle(TParameters parameters); }

    public class Handler<TParameters> : IHandler<TParameters>
    {
        private readonly Action<TParameters> action;
        public Handler(Action<TParameters> action) { this.action = action; }
        public void Handle(TParameters parameters) => action(parameters);
    }

    public class Handler<TParameters, TResult> : IHandler<TParameters, TResult>
    {
        private readonly Func<TParameters, TResult> func;
        public Handler(Func<TParameters, TResult> func) { this.func = func; }
        public TResult Handle(TParameters parameters) => func(parameters);
    }

    public class AsyncHandler<TParameters, TResult> : IAsyncHandler<TParameters, TResult>
    {
        private readonly Func<TParameters, Task<TResult>> func;
        public AsyncHandler(Func<TParameters, Task<TResult>> func) { this.func = func; }
        public Task<TResult> Handle(TParameters parameters) => func(parameters);
    }
}

namespace DotNetBrowser.Browser.Handlers
{
    public class ShowContextMenuParameters
    {
        public IBrowser Browser { get; set; }
        public Point Location { get; set; }
        public object SpellCheckMenu { get; set; }
    }
    /// <summary>
    /// Only Close is offered, so a handler can dismiss the menu but cannot pick one of its items as
    /// DotNetBrowser's response allows.
    /// </summary>
    public class ShowContextMenuResponse
    {
        public static ShowContextMenuResponse Close() => new ShowContextMenuResponse();
    }
    public class CreatePopupParameters
    {
        public string TargetUrl { get; set; }
    }
    public class CreatePopupResponse
    {
        public bool Suppressed { get; private set; }
        public static CreatePopupResponse Create() => new CreatePopupResponse();
        public static CreatePopupResponse Suppress() => new CreatePopupResponse { Suppressed = true };
    }
    public class OpenPopupParameters
    {
        public IBrowser PopupBrowser { get; set; }
        public Rectangle Rectangle { get; set; }
    }
    public class InjectJsParameters
    {
        public IFrame Frame { get; set; }
    }
}

namespace DotNetBrowser.Browser.Dialogs.Handlers
{
    public class AlertParameters
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkActionText { get; set; }
        public string Url { get; set; }
    }
    public class ConfirmParameters : AlertParameters
    {
        public string CancelActionText { get; set; }
    }
    public class ConfirmResponse
    {
        public bool Confirmed { get; private set; }
        public static ConfirmResponse Ok() => new ConfirmResponse { Confirmed = true };
        public static ConfirmResponse Cancel() => new ConfirmResponse();
    }
    /// <summary>
    /// These carry no fields, unlike DotNetBrowser's, which describe the requested dialog; a
    /// handler here has nothing to read from them.
    /// </summary>
    public class OpenFileParameters { }
    public class OpenMultipleFilesParameters { }
    public class OpenFileResponse
    {
        public string File { get; private set; }
        public static OpenFileResponse SelectFile(string file) => new OpenFileResponse { File = file };
        public static OpenFileResponse Cancel() => new OpenFileResponse();
    }
    public class OpenMultipleFilesResponse
    {
        public IList<string> Files { get; private set; }
        public static OpenMultipleFilesResponse SelectFiles(IEnumerable<string> files) => new OpenMultipleFilesResponse { Files = files?.ToList() };
        public static OpenMultipleFilesResponse Cancel() => new OpenMultipleFilesResponse();
    }
}

namespace DotNetBrowser.Downloads.Handlers
{
    public class StartDownloadParameters
    {
        public IDownload Download { get; set; }
    }
    public class StartDownloadResponse
    {
        public string Path { get; private set; }
        public static StartDownloadResponse DownloadTo(string path) => new StartDownloadResponse { Path = path };
        public static StartDownloadResponse Cancel() => new StartDownloadResponse();
    }
}

namespace DotNetBrowser.Passwords.Handlers
{
    /// <summary>
    /// Carries no fields, unlike DotNetBrowser's, which holds the password record offered for
    /// saving.
    /// </summary>
    public class SavePasswordParameters { }
    public enum SavePasswordResponse { Ignore, Save, NeverSave }
}

namespace DotNetBrowser.Navigation.Handlers
{
    /// <summary>
    /// Only five of Chromium's network error codes are listed, with their Chromium values;
    /// DotNetBrowser's NetError names many more.
    /// </summary>
    public enum NetError { Failed = -2, Aborted = -3, ConnectionRefused = -102, ConnectionFailed = -104, NameNotResolved = -105 }
    public class ShowNetErrorPageParameters
    {
        public string Url { get; set; }
        public NetError NetError { get; set; }
    }
    public class ShowNetErrorPageResponse
    {
        public static ShowNetErrorPageResponse ShowDefault() => new ShowNetErrorPageResponse();
    }
    public class ShowHttpErrorPageParameters
    {
        public string Url { get; set; }
        public System.Net.HttpStatusCode HttpStatus { get; set; }
    }
    public class ShowHttpErrorPageResponse
    {
        public static ShowHttpErrorPageResponse ShowDefault() => new ShowHttpErrorPageResponse();
    }
}

namespace DotNetBrowser.Net.Handlers
{
    public class StartTransactionParameters
    {
        public IEnumerable<IHttpHeader> Headers { get; set; }
    }
    public class StartTransactionResponse
    {
        public IEnumerable<IHttpHeader> Headers { get; private set; }
        public static StartTransactionResponse Continue() => new StartTransactionResponse();
        public static StartTransactionResponse OverrideHeaders(IEnumerable<IHttpHeader> headers) => new StartTransactionResponse { Headers = headers };
    }
}
