/*
 * ChromiumWebBrowser subclass that gives each instance its own request context, with a fresh GUID
 * as the cache path. Each time a page finishes loading, it injects a jQuery script file from the
 * working directory. The first loading-state change seen while InitLoadingStateChangedCompleted is
 * set raises that event once, with null sender and args.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Presentation.BrowserControls.Components
{
    [Obsolete("Bunun yerine EBrowser kullanılmalı...Sadece Rx ekranları ile etkileşimde olanlar için gerekli olabilir...")]
    public class RalsarelJqBrowser : ChromiumWebBrowser
    {
        private string folderName = "";
        public bool init = true;
        public EventHandler InitLoadingStateChangedCompleted;

        public RalsarelJqBrowser() : this(null)
        {

        }

        public RalsarelJqBrowser(string address) : base(address)
        {
            MenuHandler = new RalsarelBorowserContextMenuHandler();


            RequestContext = new RequestContext(new RequestContextSettings { CachePath = Guid.NewGuid().ToString() });

            folderName = RequestContext.CachePath;

            LoadingStateChanged += RalsarelJqBrowser_LoadingStateChanged;
        }

        private void RalsarelJqBrowser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs args)
        {

            if (!args.IsLoading)
            {
                string jqueryFile = GetDirectory("Resources/MedulaFiles/Script", "jquery-3.2.1.js");

                if (File.Exists(jqueryFile))
                {
                    string fileContents = File.ReadAllText(jqueryFile);

                    this.ExecuteScriptAsync(fileContents);
                }


            }

            // init turns false only when a handler is attached. A handler added later still fires
            // on the next loading-state change, whether or not the page is loading.
            if (init && InitLoadingStateChangedCompleted != null)
            {
                init = false;
                InitLoadingStateChangedCompleted(null, null);
            }

        }

        /// <summary>
        /// Appends each part to the current directory with a backslash. For example,
        /// Resources/MedulaFiles/Script and jquery-3.2.1.js become the working directory plus
        /// \Resources/MedulaFiles/Script\jquery-3.2.1.js. With no parts, the directory itself is
        /// returned.
        /// </summary>
        public static string GetDirectory(params string[] paths)
        {
            string currentpath = Directory.GetCurrentDirectory();

            for (int i = 0; i < paths.Length; i++)
            {
                currentpath = currentpath + @"\" + paths[i];
            }


            return currentpath;

        }

        /// <summary>
        /// Left empty, so the base class's OnControlRemoved does not run.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {

        }


        protected override void Dispose(bool disposing)
        {

            this.LoadingStateChanged -= RalsarelJqBrowser_LoadingStateChanged;

            base.Dispose(disposing);
        }
    }
}
