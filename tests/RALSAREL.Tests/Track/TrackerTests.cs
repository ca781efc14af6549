/*
 * Checks that a critical process-failure event sent through TrackerSingleton reaches an HTTP
 * server. Each test starts MixpanelStub on a free loopback port and points
 * ApiConstants.PostBaseUrl at it. It sends the event and then reads the file where the stub writes
 * what it received. Exactly one recorded line must start with /track, and that line must carry the
 * expected values.
 */
using RALSAREL.Entegration.Track;
using RALSAREL.Entegration.Track.MixpanelEntegration.Model.Constants;
using System.IO;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.Track
{
    public class TrackerTests
    {
        [Fact]
        public void AProcessFailureReachesTheTrackingServiceWithItsProperties()
        {
            TestSupport.ConnectDatabase();
            int port = TestSupport.FreePort();
            string received = Path.GetTempFileName();
            // The stub is given its port and the temp file to write the received requests to.
            TestSupport.StartServer(MixpanelStub.Program.Main, port, port.ToString(), received);
            ApiConstants.PostBaseUrl = "http://127.0.0.1:" + port + "/";

            // Result blocks until the send completes; the test requires it to report true.
            Assert.True(TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", "refused").Result);

            // Single fails if the stub recorded no /track line or more than one.
            var track = File.ReadAllLines(received).Single(l => l.StartsWith("/track"));
            Assert.Contains("\"FAIL_PROCESS_CRITICAL\"", track);
            Assert.Contains("\"ProcessName\"", track);
            Assert.Contains("LicenceCheck", track);
            Assert.Contains("\"distinct_id\"", track);
        }

        [Fact]
        public void AMessageWithAPlusAndAnAmpersandReachesTheTrackingServiceWhole()
        {
            TestSupport.ConnectDatabase();
            int port = TestSupport.FreePort();
            string received = Path.GetTempFileName();
            TestSupport.StartServer(MixpanelStub.Program.Main, port, port.ToString(), received);
            ApiConstants.PostBaseUrl = "http://127.0.0.1:" + port + "/";

            // Plus and ampersand have meanings of their own in URL and form encoding, so a message
            // containing them shows whether the text arrives unchanged.
            Assert.True(TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", "C++ & SQL").Result);

            var track = File.ReadAllLines(received).Single(l => l.StartsWith("/track"));
            Assert.Contains("C++ & SQL", track);
        }
    }
}
