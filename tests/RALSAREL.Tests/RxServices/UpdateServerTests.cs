using RALSAREL.Business.Transactions.Reports.IslemRapor;
using RALSAREL.Business.Transactions.UpdateLogs;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>
    /// The update server's announcements and mail relay (stubs/UpdateServer). The client reads appSettings
    /// UpdateServiceUrl, which the tests' App.config points where nothing listens (the update tests'
    /// server-down case), so these jobs run in an application domain whose configuration file names the
    /// stand-in started here.
    /// </summary>
    public sealed class UpdateServerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "w039_update_" + Guid.NewGuid().ToString("N"));
        private readonly string mails;
        private readonly AppDomain domain;
        private readonly Runner runner;

        public UpdateServerTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "announcements"));
            File.WriteAllText(Path.Combine(folder, "announcements", "announcements.json"), @"[
  { ""AnnouncementId"": 1, ""AnnouncementType"": 1, ""AnnouncementUrl"": ""1.html"", ""AnnouncementDate"": ""2026-11-20T09:00:00"", ""ShowType"": ""Popup"", ""ExternalUrl"": """" },
  { ""AnnouncementId"": 2, ""AnnouncementType"": 2, ""AnnouncementUrl"": ""2.html"", ""AnnouncementDate"": ""2026-12-01T09:00:00"", ""ShowType"": ""Banner"", ""ExternalUrl"": ""http://127.0.0.1/duyuru"" }
]");
            File.WriteAllText(Path.Combine(folder, "announcements", "2.html"), "<html><body>Bakım duyurusu</body></html>");
            mails = Path.Combine(folder, "mails.log");
            int port = TestSupport.FreePort();
            TestSupport.StartServer(UpdateServer.Program.Main, port, port.ToString(), folder, mails);

            string config = Path.Combine(folder, "tests.config");
            var xml = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            xml.Descendants("add").Single(e => (string)e.Attribute("key") == "UpdateServiceUrl").SetAttributeValue("value", "http://127.0.0.1:" + port + "/update");
            xml.Save(config);
            domain = AppDomain.CreateDomain("update server", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
        }

        /// <summary>Runs the transactions in the domain of the stand-in's address.</summary>
        public class Runner : MarshalByRefObject
        {
            public string[] Announcements(DateTime lastDate)
            {
                var response = new GetAnnouncementTransactions().ExecuteTransaction(new GetAnnouncementRequest { LastDate = lastDate }) as GetAnnouncementResponse;
                return response.IsTransactionSuccess ? response.Announcements.Select(a => a.Id + " " + a.Type + " " + a.ShowType + " " + a.Date.ToString("s") + " " + a.Url).ToArray() : null;
            }

            public bool GunSonuEposta(string eposta, string file, string subject, string body)
            {
                TestSupport.ConnectDatabase();
                RxServicesSupport.SaveSettings("eposta_adresi", eposta);
                return new GunSonuEpostaGonderTransaction().ExecuteTransaction(new GunSonuEPostaGonderRequest { File = file, Subject = subject, Body = body }).IsTransactionSuccess;
            }

            public bool SistemEposta(string eposta)
            {
                return new SistemEpostaGonderTransaction().ExecuteTransaction(new SistemEPostaGonderRequest { Eposta = eposta, Type = SistemEpostaGonderTransaction.TypeSozlesmeBilgilendirme }).IsTransactionSuccess;
            }
        }

        [Fact]
        public void TheAnnouncementsAfterTheLastDateComeWithTheirPages()
        {
            var newer = Assert.Single(runner.Announcements(new DateTime(2026, 11, 25)));
            Assert.StartsWith("2 2 Banner 2026-12-01T09:00:00 http://127.0.0.1:", newer);
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                Assert.Contains("Bakım duyurusu", client.DownloadString(newer.Split(' ').Last()));
            Assert.Equal(2, runner.Announcements(DateTime.MinValue).Length);
        }

        [Fact]
        public void TheMailsAreRelayedWithTheirAttachmentAndAnAddressWithoutAtIsRefused()
        {
            string report = Path.Combine(folder, "gunsonu.pdf");
            File.WriteAllBytes(report, new byte[] { 1, 2, 3, 4, 5 });
            Assert.True(runner.GunSonuEposta("eczane@ecz39.com", report, "Gün sonu raporu", "Ekte gün sonu raporu var."));
            Assert.True(runner.SistemEposta("eczane@ecz39.com"));
            Assert.False(runner.SistemEposta("eczane"));

            var sent = File.ReadAllLines(mails);
            Assert.Equal(2, sent.Length);
            Assert.Contains("\"eposta\":\"eczane@ecz39.com\"", sent[0]);
            Assert.Contains("\"fileName\":\"gunsonu.pdf\",\"size\":5,\"subject\":\"Gün sonu raporu\",\"body\":\"Ekte gün sonu raporu var.\"", sent[0]);
            Assert.Equal("{\"eposta\":\"eczane@ecz39.com\",\"type\":0}", sent[1]);
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
