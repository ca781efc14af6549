/*
 * Starts an HttpListener on a free local port, on a background thread that answers every request
 * with the same small HTML page. On an STA thread it builds an EBrowser through BrowserFactory,
 * for the model that BrowserModelConverter maps from "0" or "1", and loads that page. The
 * browser's events are collected as names in a queue. An exception raised on the STA thread is
 * kept and rethrown after the join, so the test runner sees it. Two further tests feed
 * CefKeyboardHandler a Ctrl+P key down and key up, and check DotNetBrowser's IsLoading during a
 * load and after it.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Threading;
using CefSharp;
using RALSAREL.Presentation.BrowserControls.Components;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;
using Xunit;

namespace RALSAREL.Tests.Browser
{
    /// <summary>
    /// An EBrowser made through BrowserFactory, as the product makes it from Browser.SupportMode, loads a
    /// page from a local HTTP server and reports its load events and HTML.
    /// </summary>
    public class BrowserFactoryTests
    {
        /// <summary>
        /// The paragraph text is the marker the load-finished handler and the final assertion look
        /// for, to tell this page apart from about:blank.
        /// </summary>
        const string Page = "<html><head><title>Medula</title></head><body><p id='m'>recete-123</p></body></html>";

        [Theory]
        [InlineData("0")]
        [InlineData("1")]
        public void EBrowser_LoadsPageFromLocalServer_AndReportsLoadEvents(string supportMode)
        {
            int port = TestSupport.FreePort();
            string url = $"http://127.0.0.1:{port}/medula/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Serves until listener.Stop: GetContext then throws HttpListenerException or
            // InvalidOperationException, and either one ends the thread. Being a background
            // thread, it cannot keep the process alive either.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(Page);
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (HttpListenerException) { return; }
                    catch (InvalidOperationException) { return; }
                }
            }) { IsBackground = true }.Start();

            Exception failure = null;
            var events = new ConcurrentQueue<string>();
            string html = null, address = null;
            // The browser is created, used and disposed on this one thread, which is set to STA
            // before it starts. An assertion failing here would not fail the test from a non-test
            // thread, so every exception is stored in failure instead.
            var thread = new Thread(() =>
            {
                try
                {
                    var model = BrowserModelConverter.Convert(supportMode);
                    Assert.Equal(supportMode == "1" ? BrowserModel.CefSharp : BrowserModel.DotNetBrowser, model);
                    var loaded = new ManualResetEventSlim();
                    using (EBrowser browser = new BrowserFactory().CreateBrowser(model, "about:blank", false))
                    {
                        browser.AddressChanged += (s, e) => events.Enqueue("AddressChanged");
                        browser.LoadProgressChanged += (s, e) => events.Enqueue("LoadProgressChanged");
                        browser.DocumentFrameLoadFinished += (s, e) => events.Enqueue("DocumentFrameLoadFinished");
                        browser.FrameLoadFinished += (s, e) => events.Enqueue("FrameLoadFinished");
                        browser.LoadError += (s, e) => events.Enqueue("LoadError " + e.ErrorCode);
                        // LoadFinished can also fire for about:blank or before the served HTML is
                        // in place. So the wait is only released once the address is the served
                        // URL and the HTML holds the marker.
                        browser.LoadFinished += (s, e) =>
                        {
                            events.Enqueue("LoadFinished");
                            if (browser.Address == url && browser.GetHtml().Result.Contains("recete-123")) loaded.Set();
                        };
                        browser.Load(url);
                        // On timeout the message lists the events seen so far, showing how far the
                        // load got.
                        Assert.True(loaded.Wait(TimeSpan.FromSeconds(20)), "page not loaded: " + string.Join(",", events));
                        html = browser.GetHtml().Result;
                        address = browser.Address;
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            listener.Stop();

            // Rethrows with the captured exception's full text, stack included, because the
            // original was thrown on the other thread.
            if (failure != null) throw new Exception(failure.ToString());
            Assert.Equal(url, address);
            Assert.Contains("<p id='m'>recete-123</p>", html);
            Assert.Contains("AddressChanged", events);
            Assert.Contains("LoadProgressChanged", events);
            Assert.Contains("DocumentFrameLoadFinished", events);
            Assert.Contains("FrameLoadFinished", events);
            Assert.DoesNotContain(events, e => e.StartsWith("LoadError"));
        }

        /// <summary>
        /// Records how often the handler is asked before a key event; it answers false to both of
        /// its calls.
        /// </summary>
        class KeyCounter : IBrowserKeyboardHandler
        {
            public int PreKeyEvents;
            public bool OnPreKeyEvent(KeyPressObject keyPressObject) { PreKeyEvents++; return false; }
            public bool OnKeyEvent() { return false; }
        }

        [Fact]
        public void CefKeyboardHandler_CtrlP_IsReportedOnceForKeyDownAndKeyUp()
        {
            using (EBrowser browser = new BrowserFactory().CreateBrowser(BrowserModel.CefSharp, "about:blank", false))
            {
                var counter = new KeyCounter();
                int pressed = 0;
                browser.KeyboardHandler = counter;
                browser.PressKeyEvent += (s, e) => pressed++;
                var handler = new CefKeyboardHandler(browser);
                bool shortcut = false;
                // The key down and key up of Ctrl+P are fed straight to the handler with no
                // browser or frame. The assertions expect the pair to be reported as one press,
                // both to PressKeyEvent and to the keyboard handler.
                handler.OnPreKeyEvent(null, null, KeyType.RawKeyDown, (int)System.Windows.Forms.Keys.P, 0, CefEventFlags.ControlDown, false, ref shortcut);
                handler.OnPreKeyEvent(null, null, KeyType.KeyUp, (int)System.Windows.Forms.Keys.P, 0, CefEventFlags.ControlDown, false, ref shortcut);
                Assert.Equal(1, pressed);
                Assert.Equal(1, counter.PreKeyEvents);
            }
        }

        [Fact]
        public void DotNetBrowser_IsLoading_IsTrueWhileThePageLoads()
        {
            using (EBrowser browser = new BrowserFactory().CreateBrowser(BrowserModel.DotNetBrowser, "about:blank", false))
            {
                var duringLoad = new ConcurrentQueue<bool>();
                var afterLoad = new ConcurrentQueue<bool>();
                var loaded = new ManualResetEventSlim();
                browser.LoadProgressChanged += (s, e) => duringLoad.Enqueue(browser.IsLoading);
                // The wait is only released once at least one progress change was seen. Without
                // that, Assert.All below would pass on an empty duringLoad queue after an early
                // LoadFinished.
                browser.LoadFinished += (s, e) => { afterLoad.Enqueue(browser.IsLoading); if (!duringLoad.IsEmpty) loaded.Set(); };
                browser.Load("about:blank");
                Assert.True(loaded.Wait(TimeSpan.FromSeconds(20)), "page not loaded");
                Assert.All(duringLoad, v => Assert.True(v));
                Assert.All(afterLoad, v => Assert.False(v));
            }
        }
    }
}
