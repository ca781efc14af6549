/*
 * Starts the update server program once for the test class, in a temporary folder seeded with two
 * announcements and one announcement page, and then runs the announcement and mail transactions
 * against it. The fixture takes the port from the UpdateServiceUrl app setting, so the
 * transactions under test reach the started server with no further setup. The mail test reads the
 * server's mail log back and expects one line for each relayed mail, in send order. Both tests
 * share the one fixture and its folder, and the fixture deletes the folder when the class is done.
 */
using RALSAREL.Business.Transactions.Reports.IslemRapor;
using RALSAREL.Business.Transactions.UpdateLogs;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>
    /// The update server stand-in (stubs/UpdateServer) with its announcements and mail file, started once at the
    /// address of the tests' appSettings UpdateServiceUrl (in the update tests' own processes nothing listens there).
    /// </summary>
    public sealed class UpdateServerFixture : IDisposable
    {
        /// <summary>
        /// A fresh GUID in the folder name keeps repeated or parallel runs from sharing
        /// announcement files or a mail log.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "ralsarel_update_" + Guid.NewGuid().ToString("N"));
        public string Mails { get; }

        public UpdateServerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "announcements"));
            // The two entries differ in date, type, show type and external URL, so a date filter
            // can pick out only the second. Only the second entry gets a page file, and the
            // announcement test downloads that page.
            File.WriteAllText(Path.Combine(Folder, "announcements", "announcements.json"), @"[
  { ""AnnouncementId"": 1, ""AnnouncementType"": 1, ""AnnouncementUrl"": ""1.html"", ""AnnouncementDate"": ""2026-11-20T09:00:00"", ""ShowType"": ""Popup"", ""ExternalUrl"": """" },
  { ""AnnouncementId"": 2, ""AnnouncementType"": 2, ""AnnouncementUrl"": ""2.html"", ""AnnouncementDate"": ""2026-12-01T09:00:00"", ""ShowType"": ""Banner"", ""ExternalUrl"": ""http://127.0.0.1/duyuru"" }
]");
            File.WriteAllText(Path.Combine(Folder, "announcements", "2.html"), "<html><body>Bakım duyurusu</body></html>");
            Mails = Path.Combine(Folder, "mails.log");
            // Only the port of the configured URL is used, which is why the transactions that read
            // the same setting reach this server.
            int port = new Uri(ConfigurationManager.AppSettings["UpdateServiceUrl"]).Port;
            TestSupport.StartServer(UpdateServer.Program.Main, port, port.ToString(), Folder, Mails);
        }

        public void Dispose()
        {
            // An IOException during deletion, such as one caused by a file still held open, is
            // swallowed so that teardown does not fail the test class.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public sealed class UpdateServerTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture server;

        public UpdateServerTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Flattens each announcement into one space-separated line of id, type, show type,
        /// sortable date and URL, so a test can match it as a single string. A failed transaction
        /// gives null rather than an empty array.
        /// </summary>
        private static string[] Announcements(DateTime lastDate)
        {
            var response = new GetAnnouncementTransactions().ExecuteTransaction(new GetAnnouncementRequest { LastDate = lastDate }) as GetAnnouncementResponse;
            return response.IsTransactionSuccess ? response.Announcements.Select(a => a.Id + " " + a.Type + " " + a.ShowType + " " + a.Date.ToString("s") + " " + a.Url).ToArray() : null;
        }

        private static bool SistemEposta(string eposta)
        {
            return new SistemEpostaGonderTransaction().ExecuteTransaction(new SistemEPostaGonderRequest { Eposta = eposta, Type = SistemEpostaGonderTransaction.TypeSozlesmeBilgilendirme }).IsTransactionSuccess;
        }

        [Fact]
        public void TheAnnouncementsAfterTheLastDateComeWithTheirPages()
        {
            // A last date after the first announcement but before the second leaves exactly one
            // entry. Assert.Single also fails if the helper returned null.
            var newer = Assert.Single(Announcements(new DateTime(2026, 11, 25)));
            // Only the prefix is checked because the server returns a full URL on its own port
            // instead of the bare page name from the file.
            Assert.StartsWith("2 2 Banner 2026-12-01T09:00:00 http://127.0.0.1:", newer);
            // The URL is the last field of the flattened line. The page is read as UTF-8 so that
            // its Turkish text compares correctly.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                Assert.Contains("Bakım duyurusu", client.DownloadString(newer.Split(' ').Last()));
            // DateTime.MinValue filters nothing out, so both entries come back.
            Assert.Equal(2, Announcements(DateTime.MinValue).Length);
        }

        [Fact]
        public void TheMailsAreRelayedWithTheirAttachmentAndAnAddressWithoutAtIsRefused()
        {
            // The attachment sits in the fixture folder, so disposal removes it. Its five bytes
            // are the size the mail log must report.
            string report = Path.Combine(server.Folder, "gunsonu.pdf");
            File.WriteAllBytes(report, new byte[] { 1, 2, 3, 4, 5 });
            TestSupport.ConnectDatabase();
            // The day-end mail goes to the address stored in the settings, so the settings row
            // must be written before the send.
            TestSupport.SaveSettings("eposta_adresi", "eczane@ecz39.com");
            Assert.True(new GunSonuEpostaGonderTransaction().ExecuteTransaction(new GunSonuEPostaGonderRequest { File = report, Subject = "Gün sonu raporu", Body = "Ekte gün sonu raporu var." }).IsTransactionSuccess);
            Assert.True(SistemEposta("eczane@ecz39.com"));
            // An address without '@' must fail the transaction and never reach the server, which
            // the two-line count below confirms.
            Assert.False(SistemEposta("eczane"));

            var sent = File.ReadAllLines(server.Mails);
            Assert.Equal(2, sent.Length);
            Assert.Contains("\"eposta\":\"eczane@ecz39.com\"", sent[0]);
            Assert.Contains("\"fileName\":\"gunsonu.pdf\",\"size\":5,\"subject\":\"Gün sonu raporu\",\"body\":\"Ekte gün sonu raporu var.\"", sent[0]);
            // The system mail line is matched whole, so the contract-information type must
            // serialise as 0 and no other fields may appear.
            Assert.Equal("{\"eposta\":\"eczane@ecz39.com\",\"type\":0}", sent[1]);
        }
    }
}
