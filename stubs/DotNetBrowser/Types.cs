// Stand-in for the small DotNetBrowser value and event types (DotNetBrowser.dll): geometry,
// HTTP headers, network/navigation/download events, input, zoom, search, logging and frames.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DotNetBrowser
{
    public interface IAutoDisposable : IDisposable
    {
        bool IsDisposed { get; }
        event EventHandler Disposed;
    }
}

namespace DotNetBrowser.Geometry
{
    public struct Point
    {
        public Point(int x, int y) { X = x; Y = y; }
        public int X { get; }
        public int Y { get; }
    }
    public struct Size
    {
        public Size(uint width, uint height) { Width = width; Height = height; }
        public uint Width { get; }
        public uint Height { get; }
    }
    public struct Rectangle
    {
        public Rectangle(Point origin, Size size) { Origin = origin; Size = size; }
        public Point Origin { get; }
        public Size Size { get; }
        public bool IsEmpty => Size.Width == 0 || Size.Height == 0;
    }
}

namespace DotNetBrowser.Net
{
    public interface IHttpHeader
    {
        string Name { get; }
        IEnumerable<string> Values { get; }
    }
    public class HttpHeader : IHttpHeader
    {
        public HttpHeader(string name, params string[] values) { Name = name; Values = values; }
        public string Name { get; }
        public IEnumerable<string> Values { get; }
    }
    public class UrlRequest
    {
        public string Url { get; set; }
    }
}

namespace DotNetBrowser.Net.Events
{
    public class ResponseBytesReceivedEventArgs : EventArgs
    {
        public Net.UrlRequest UrlRequest { get; set; }
        public byte[] Data { get; set; }
    }
    public class RequestCompletedEventArgs : EventArgs
    {
        public Net.UrlRequest UrlRequest { get; set; }
        public System.Net.HttpStatusCode? Status { get; set; }
    }
}

namespace DotNetBrowser.Navigation.Events
{
    public class FrameDocumentLoadFinishedEventArgs : EventArgs
    {
        public Frames.IFrame Frame { get; set; }
        public Browser.IBrowser Browser { get; set; }
    }
    public class FrameLoadFinishedEventArgs : EventArgs
    {
        public Frames.IFrame Frame { get; set; }
        public string ValidatedUrl { get; set; }
    }
    public class LoadFinishedEventArgs : EventArgs { }
    public class LoadProgressChangedEventArgs : EventArgs
    {
        public double Progress { get; set; }
    }
}

namespace DotNetBrowser.Browser.Events
{
    public class FocusRequestedEventArgs : EventArgs { }
    public class TitleChangedEventArgs : EventArgs
    {
        public string Title { get; set; }
    }
}

namespace DotNetBrowser.Downloads
{
    using DotNetBrowser.Downloads.Events;
    public class DownloadInfo
    {
        public string SuggestedFileName { get; set; }
    }
    public interface IDownload : IAutoDisposable
    {
        DownloadInfo Info { get; }
        bool IsPaused { get; }
        event EventHandler<FinishedEventArgs> Finished;
        event EventHandler<CanceledEventArgs> Canceled;
        event EventHandler<InterruptedEventArgs> Interrupted;
        event EventHandler<PausedEventArgs> Paused;
        event EventHandler<UpdatedEventArgs> Updated;
    }
}

namespace DotNetBrowser.Downloads.Events
{
    public enum DownloadInterruptReason { None, FileFailed, NetworkFailed, UserCanceled }
    public class DownloadEventArgs : EventArgs
    {
        public IDownload Download { get; set; }
    }
    public class FinishedEventArgs : DownloadEventArgs { }
    public class CanceledEventArgs : DownloadEventArgs { }
    public class PausedEventArgs : DownloadEventArgs { }
    public class UpdatedEventArgs : DownloadEventArgs { }
    public class InterruptedEventArgs : DownloadEventArgs
    {
        public DownloadInterruptReason InterruptionReason { get; set; }
    }
}

namespace DotNetBrowser.Input
{
    public enum InputEventResponse { Proceed, Suppress }
}

namespace DotNetBrowser.Input.Keyboard.Events
{
    public class KeyModifiers
    {
        public bool ControlDown { get; set; }
        public bool AltDown { get; set; }
        public bool ShiftDown { get; set; }
    }
    public interface IKeyPressedEventArgs
    {
        KeyModifiers Modifiers { get; }
        System.Windows.Forms.Keys VirtualKey { get; }
    }
}

namespace DotNetBrowser.Js
{
    public interface IJsObject
    {
        IDictionary<string, object> Properties { get; }
    }
}

namespace DotNetBrowser.Zoom
{
    public sealed class Level
    {
        private Level(double value) { Value = value; }
        public double Value { get; }
        public static Level Create(double value) => new Level(value);
    }
}

namespace DotNetBrowser.Search
{
    public enum Direction { Forward, Backward }
    public enum StopFindAction { ClearSelection, KeepSelection, ActivateSelection }
    public class FindOptions
    {
        public FindOptions(bool matchCase, Direction direction) { MatchCase = matchCase; Direction = direction; }
        public bool MatchCase { get; }
        public Direction Direction { get; }
    }
    public class FindResult
    {
        public int NumberOfMatches { get; set; }
    }
}

namespace DotNetBrowser.Logging
{
    /// <summary>
    /// The settings are only stored and this class writes no log itself, unlike DotNetBrowser,
    /// where they set the level and the output file of its own logging.
    /// </summary>
    public sealed class LoggerProvider
    {
        public static LoggerProvider Instance { get; } = new LoggerProvider();
        public SourceLevels Level { get; set; }
        public bool FileLoggingEnabled { get; set; }
        public string OutputFile { get; set; }
    }
}

namespace DotNetBrowser.Frames
{
    /// <summary>
    /// Only Cut, Copy and Paste can be made, while DotNetBrowser's EditorCommand offers more
    /// commands; Name holds the command's plain name.
    /// </summary>
    public sealed class EditorCommand
    {
        private EditorCommand(string name) { Name = name; }
        public string Name { get; }
        public static EditorCommand Cut() => new EditorCommand("Cut");
        public static EditorCommand Copy() => new EditorCommand("Copy");
        public static EditorCommand Paste() => new EditorCommand("Paste");
    }

    public interface IFrame
    {
        bool IsMain { get; }
        string Html { get; }
        string SelectedHtml { get; }
        void Print();
        void Execute(EditorCommand command);
        Task<T> ExecuteJavaScript<T>(string javaScript);
        Task<object> ExecuteJavaScript(string javaScript);
    }
}
