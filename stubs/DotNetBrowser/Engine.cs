// Stand-in for the DotNetBrowser engine, profile and binaries types (DotNetBrowser.dll,
// DotNetBrowser.Chromium.*.dll). There is no Chromium: the engine only hands out profiles whose
// browsers fetch pages over HTTP (see Browser.cs).
using System;
using System.Collections.Generic;
using System.IO;
using DotNetBrowser.Browser;
using DotNetBrowser.Engine;
using DotNetBrowser.Handlers;
using DotNetBrowser.Net.Events;
using DotNetBrowser.Net.Handlers;

namespace DotNetBrowser.Engine
{
    public enum RenderingMode { HardwareAccelerated, OffScreen }

    public class ChromiumBinariesMissingException : Exception
    {
        public ChromiumBinariesMissingException(string message) : base(message) { }
    }

    public sealed class EngineOptions
    {
        public string ChromiumDirectory { get; private set; }
        public RenderingMode RenderingMode { get; private set; }
        public string LicenseKey { get; private set; }
        public bool SandboxDisabled { get; private set; }
        public bool GpuDisabled { get; private set; }

        public sealed class Builder
        {
            public string ChromiumDirectory { get; set; }
            public RenderingMode RenderingMode { get; set; }
            public string LicenseKey { get; set; }
            public bool SandboxDisabled { get; set; }
            public bool GpuDisabled { get; set; }

            public EngineOptions Build() => new EngineOptions
            {
                ChromiumDirectory = ChromiumDirectory,
                RenderingMode = RenderingMode,
                LicenseKey = LicenseKey,
                SandboxDisabled = SandboxDisabled,
                GpuDisabled = GpuDisabled
            };
        }
    }

    public interface IEngine : IAutoDisposable
    {
        EngineOptions Options { get; }
        Profiles Profiles { get; }
    }

    public static class EngineFactory
    {
        /// <summary>
        /// Only stores the options: no Chromium process starts and neither the license key nor the
        /// Chromium directory is checked, so this never throws, unlike DotNetBrowser, where
        /// creating the engine launches Chromium and can fail.
        /// </summary>
        public static IEngine Create(EngineOptions options) => new Engine(options);

        /// <summary>
        /// Disposing the engine only marks it disposed and raises Disposed once; its profiles and
        /// their browsers stay undisposed, unlike DotNetBrowser, where disposing the engine closes
        /// every browser.
        /// </summary>
        private sealed class Engine : Disposable, IEngine
        {
            public Engine(EngineOptions options) { Options = options; }
            public EngineOptions Options { get; }
            /// <summary>
            /// Profiles starts empty, with no default profile such as DotNetBrowser's engine has,
            /// so a browser is had only through Profiles.Create and then CreateBrowser.
            /// </summary>
            public Profiles Profiles { get; } = new Profiles();
        }
    }
}

namespace DotNetBrowser.Chromium
{
    public class ChromiumBinariesExtractor
    {
        public string DefaultChromiumDirectory =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Chromium", "WindowsX86");

        /// <summary>The stand-in ships no binaries: only the directory is made.</summary>
        public void ExtractBinariesIfNecessary(EngineOptions options)
        {
            Directory.CreateDirectory(options.ChromiumDirectory);
        }
    }
}

namespace DotNetBrowser
{
    /// <summary>Shared IsDisposed/Disposed bookkeeping of the stand-in objects.</summary>
    public abstract class Disposable : IAutoDisposable
    {
        public bool IsDisposed { get; private set; }
        public event EventHandler Disposed;
        public virtual void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            Disposed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DotNetBrowser.Profile
{
    public class Preferences
    {
        public bool AutofillEnabled { get; set; } = true;
    }

    public class Network
    {
        public event EventHandler<ResponseBytesReceivedEventArgs> ResponseBytesReceived;
        public event EventHandler<RequestCompletedEventArgs> RequestCompleted;
        public IHandler<StartTransactionParameters, StartTransactionResponse> StartTransactionHandler { get; set; }

        internal void OnResponseBytesReceived(Net.UrlRequest request, byte[] data)
            => ResponseBytesReceived?.Invoke(this, new ResponseBytesReceivedEventArgs { UrlRequest = request, Data = data });

        internal void OnRequestCompleted(Net.UrlRequest request, System.Net.HttpStatusCode? status)
            => RequestCompleted?.Invoke(this, new RequestCompletedEventArgs { UrlRequest = request, Status = status });
    }

    public interface IProfile : IAutoDisposable
    {
        string Name { get; }
        Preferences Preferences { get; }
        Network Network { get; }
        IBrowser CreateBrowser();
    }

    internal sealed class Profile : Disposable, IProfile
    {
        private readonly List<IBrowser> browsers = new List<IBrowser>();
        public Profile(string name) { Name = name; }
        public string Name { get; }
        public Preferences Preferences { get; } = new Preferences();
        public Network Network { get; } = new Network();

        public IBrowser CreateBrowser()
        {
            var browser = new DotNetBrowser.Browser.Browser(this);
            browsers.Add(browser);
            return browser;
        }

        public override void Dispose()
        {
            foreach (var browser in browsers) browser.Dispose();
            base.Dispose();
        }
    }
}

namespace DotNetBrowser.Engine
{
    public class Profiles
    {
        private readonly List<Profile.IProfile> profiles = new List<Profile.IProfile>();

        public Profile.IProfile Create(string name)
        {
            var profile = new Profile.Profile(name);
            profiles.Add(profile);
            return profile;
        }

        public void Remove(Profile.IProfile profile)
        {
            profiles.Remove(profile);
            profile.Dispose();
        }
    }
}
