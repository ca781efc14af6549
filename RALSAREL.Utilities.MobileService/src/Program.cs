using RALSAREL.Utilities.MobileService.Helpers;
using System;
using System.Threading;

namespace RALSAREL.Utilities.MobileService
{
    internal static class Program
    {
        /// <summary>
        /// Connects the database and the hub, then answers the hub's requests until stopped.
        /// </summary>
        private static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            if (!DatabaseHelper.SetDBOptions())
                return;

            HubHelper.Connect();

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, args) => { args.Cancel = true; stop.Set(); };
            stop.WaitOne();
            HubHelper.Connection.Stop();
        }
    }
}
