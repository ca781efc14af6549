/*
 * Exercises SendSMS and InformationSMS against an SmsStub server started once for the class, which
 * writes each message it accepts as a tab-separated line to a temporary file. Each test first
 * stores the provider choice and credentials through Settings, then calls the production code and
 * compares its SMSResult or report result with what the stub recorded. Numbers are random per
 * call, so a test finds its own messages in the shared record by the number's digits rather than
 * by position. The credit test instead counts every message recorded for the account.
 */
using RALSAREL.Entegration.SMSEntegration;
using RALSAREL.Entegration.SMSEntegration.JetSMSSender;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.Sms
{
    /// <summary>
    /// The SMS jobs through SendSMS and InformationSMS against the SMS providers' stand-in, which the
    /// tests' App.config points every provider at (port 8111). Account "eczane" starts with 1000
    /// credits, account "bos" with none; sms_firma picks the provider.
    /// </summary>
    public class SmsTests
    {
        const int Port = 8111;
        const int StartBalance = 1000;
        /// <summary>
        /// The record file is shared by all tests in the class, so its lines include messages from
        /// other tests, run before, in any order.
        /// </summary>
        static readonly string Record = Path.GetTempFileName();
        static readonly Random Numbers = new Random();

        /// <summary>
        /// The static constructor starts the stub once for the class; after the record file come
        /// the accounts as user, password and starting credits: eczane with StartBalance, bos with
        /// 0.
        /// </summary>
        static SmsTests()
        {
            TestSupport.StartServer(SmsStub.Program.Main, Port, Port.ToString(), Record, "RALSAREL,ECZANE",
                "eczane", "sifre", StartBalance.ToString(), "bos", "sifre", "0");
        }

        /// <summary>
        /// Connects to the test database, then saves the settings SendSMS and InformationSMS read;
        /// the consent filter is off for every test here.
        /// </summary>
        static void Settings(int firma, string user, string password = "sifre")
        {
            TestSupport.ConnectDatabase();
            TestSupport.SaveSettings("sms_firma", firma.ToString(), "sms_kullanici_adi", user, "sms_sifre", password,
                "sms_kanal_kodu", "RALSAREL", "sms_iys_filtresi_uygulamasi", "false");
        }

        /// <summary>
        /// Gives 0532 followed by seven random digits from 1000000 to 9999998, so tests rarely
        /// share a number.
        /// </summary>
        static string NewNumber() => "0532" + Numbers.Next(1000000, 9999999);

        /// <summary>
        /// The stand-in's record: provider, user, sender, number, text of each message it kept.
        /// </summary>
        static List<string[]> Recorded() => File.ReadAllLines(Record).Select(l => l.Split('\t').Skip(1).ToArray()).ToList();

        /// <summary>
        /// MobilPark and MobilDev send the text in ASCII (ConvertMessage), the others as it is.
        /// </summary>
        [Theory]
        [InlineData(10, "MobilPark", "", true)]
        [InlineData(20, "JetSMS", "", false)]
        [InlineData(30, "MobilDev", "", true)]
        [InlineData(40, "NetGSM", "0", false)]
        [InlineData(50, "Mobilisim", "", false)]
        [InlineData(60, "EkoMesaj", "", false)]
        [InlineData(70, "MesajPaneli", "", false)]
        [InlineData(80, "TurkHost", "", false)]
        public void AMessageSentReachesTheChosenProviderWithItsNumberAndText(int firma, string provider, string messageType, bool ascii)
        {
            Settings(firma, "eczane");
            string number = NewNumber();
            // Turkish letters and '&' make the ASCII conversion of MobilPark and MobilDev visible
            // in the record, and the number at the end makes the text unique.
            string text = "İlacınız hazır & şu an " + number;

            var result = (SMSResult)SendSMS.SendSms(new[] { number }, new[] { text }, messageType);

            Assert.Equal(0, result.StatusCode);
            // The record may hold the number without its leading 0, so the match is on the number
            // minus its first digit; Single also fails if the message was kept twice.
            var sent = Recorded().Single(m => m[3].EndsWith(number.Substring(1)));
            Assert.Equal(new[] { provider, "eczane", ascii ? ConvertMessage.Convert(text) : text }, new[] { sent[0], sent[1], sent[4] });
        }

        [Theory]
        [InlineData(10, 0)]
        [InlineData(30, 0)]
        [InlineData(40, 0)]
        [InlineData(50, 0)]
        [InlineData(60, 0)]
        [InlineData(70, 0)]
        [InlineData(80, 200)]
        public void TheCreditShownIsTheProvidersBalanceAfterTheMessagesSent(int firma, int statusCode)
        {
            Settings(firma, "eczane");
            // Firma 40 takes message type "0", as in the sending test; the others take an empty
            // one.
            SendSMS.SendSms(new[] { NewNumber() }, new[] { "Kredi" }, firma == 40 ? "0" : "");

            var credit = (SMSResult)InformationSMS.SmsBilgiGetir();

            // TurkHost (80) reports 200 here where the others report 0.
            Assert.Equal(statusCode, credit.StatusCode);
            // Every eczane message recorded so far, by any test, lowers the balance: after 3 such
            // lines the credit text must start with "997 ".
            Assert.StartsWith((StartBalance - Recorded().Count(m => m[1] == "eczane")) + " ", credit.StatusText);
        }

        [Fact]
        public void TheReportsListTheMessagesSentThatDay()
        {
            Settings(20, "eczane");
            string jetSmsNumber = NewNumber();
            SendSMS.SendSms(new[] { jetSmsNumber }, new[] { "Rapor" });
            // The JetSMS report is read while JetSMS is still the chosen provider, before the
            // MobilDev message exists.
            var jetSms = (ReportResult)SendSMS.JetSmsGetList(DateTime.Today, DateTime.Today);

            Settings(30, "eczane");
            string mobilDevNumber = NewNumber();
            SendSMS.SendSms(new[] { mobilDevNumber }, new[] { "Rapor" });
            var mobilDev = (RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.ReportResult)SendSMS.MobilDevGetSmsList(DateTime.Today, DateTime.Today);

            Assert.Contains(jetSmsNumber, jetSms.ReportInfos.Select(r => r.GSMNo));
            // The MobilDev number is sent after this report was read and through another provider,
            // so it must be absent.
            Assert.DoesNotContain(mobilDevNumber, jetSms.ReportInfos.Select(r => r.GSMNo));
            Assert.Contains(mobilDevNumber, mobilDev.ReportInfos.Select(r => r.GSMNo));
            // A day without messages may give ReportInfos as null; that is counted as an empty
            // list here.
            Assert.Empty(((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.ReportResult)SendSMS.MobilDevGetSmsList(DateTime.Today.AddDays(1), DateTime.Today.AddDays(1))).ReportInfos ?? new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.ReportInfo[0]);
        }

        /// <summary>
        /// A wrong password or an account without credit: the provider refuses and nothing is kept.
        /// Mobilisim and EkoMesaj also hand the refused numbers to MesajGonderimiTamamlandi.
        /// </summary>
        [Theory]
        [InlineData(10, "eczane", "yanlis", -1, "Kullanıcı adı veya şifre hatalı.", false)]
        [InlineData(20, "bos", "sifre", 2, "Yetersiz kredi.", false)]
        [InlineData(30, "eczane", "yanlis", 1, "Kullanıcı adı veya şifre hatalı.", false)]
        [InlineData(40, "bos", "sifre", -1, "70", false)]
        [InlineData(50, "eczane", "yanlis", -1, "False", true)]
        [InlineData(60, "bos", "sifre", -1, "False", true)]
        [InlineData(70, "bos", "sifre", -1, "Yetersiz kredi.", false)]
        [InlineData(80, "bos", "sifre", 0, "ERR", false)]
        public void ARefusedSendReportsTheProvidersRefusal(int firma, string user, string password, int statusCode, string statusText, bool failedNumbersReported)
        {
            Settings(firma, user, password);
            string number = NewNumber();
            // The handler keeps the event's sender, which for Mobilisim and EkoMesaj is the list
            // of refused numbers.
            object failed = null;
            EventHandler handler = (sender, e) => failed = sender;
            SendSMS.MesajGonderimiTamamlandi += handler;
            try
            {
                var result = (SMSResult)SendSMS.SendSms(new[] { number }, new[] { "Red" }, firma == 40 ? "0" : "");

                Assert.Equal(statusCode, result.StatusCode);
                Assert.Equal(statusText, result.StatusText);
            }
            finally
            {
                // Removed in finally so a failed assertion leaves no handler on the static event
                // for later tests.
                SendSMS.MesajGonderimiTamamlandi -= handler;
            }
            // Where no list is expected, failed must stay null, as the comparison is with a null
            // array.
            Assert.Equal(failedNumbersReported ? new[] { number } : null, (failed as List<string>)?.ToArray());
            Assert.DoesNotContain(Recorded(), m => m[3].EndsWith(number.Substring(1)));
        }

        [Fact]
        public void TurkHostWithARefusedLoginGivesNoResult()
        {
            // The credit query below runs with the same wrong password, so both calls meet the
            // refused login.
            Settings(80, "eczane", "yanlis");

            Assert.Null(SendSMS.SendSms(new[] { NewNumber() }, new[] { "Red" }));
            var credit = (SMSResult)InformationSMS.SmsBilgiGetir();
            Assert.Equal(-1, credit.StatusCode);
            Assert.Equal("", credit.StatusText);
        }

        /// <summary>
        /// TurkHost and MesajPaneli send a number without its leading 0 as it is given.
        /// </summary>
        [Theory]
        [InlineData(70)]
        [InlineData(80)]
        public void ATenDigitNumberIsSentAsItIs(int firma)
        {
            Settings(firma, "eczane");
            // Substring(1) drops the leading 0 and leaves ten digits, which must be recorded
            // exactly as given.
            string number = NewNumber().Substring(1);

            SendSMS.SendSms(new[] { number }, new[] { "On hane" });

            Assert.Contains(Recorded(), m => m[3] == number);
        }

        [Fact]
        public void TurkHostSendsOneMessageToEveryNumber()
        {
            Settings(80, "eczane");
            string[] numbers = { NewNumber(), NewNumber() };

            // One text for two numbers: each number must get that same text as a line of its own.
            Assert.NotNull(SendSMS.SendSms(numbers, new[] { "Ortak" }));

            // TurkHost's record keeps each number without its leading 0.
            Assert.All(numbers, n => Assert.Contains(Recorded(), m => m[3] == n.Substring(1) && m[4] == "Ortak"));
        }

        /// <summary>
        /// The credit query's refusal paths: MobilPark and MesajPaneli pass the provider's error on,
        /// NetGSM its error code, Mobilisim counts anything but 200 as failure.
        /// </summary>
        [Theory]
        [InlineData(10, "Kullanıcı adı veya şifre hatalı.")]
        [InlineData(40, "30")]
        [InlineData(50, "False")]
        [InlineData(70, "Kullanıcı adı veya şifre hatalı.")]
        public void ARefusedCreditQueryIsAFailure(int firma, string statusText)
        {
            // Only the password is wrong, so the refusal comes from the login.
            Settings(firma, "eczane", "yanlis");

            var credit = (SMSResult)InformationSMS.SmsBilgiGetir();

            Assert.Equal(-1, credit.StatusCode);
            Assert.Equal(statusText, credit.StatusText);
        }

        /// <summary>
        /// A campaign message without the consent filter is refused with 999 before any provider call.
        /// </summary>
        [Theory]
        [InlineData(20, "", "TACIR")]
        [InlineData(30, "C", "")]
        [InlineData(40, "", "11")]
        public void ACampaignMessageWithoutTheConsentFilterIsRefusedLocally(int firma, string messageType, string recipientType)
        {
            Settings(firma, "eczane");
            string number = NewNumber();

            // The message type and recipient type mark each case as a campaign for its provider:
            // recipient TACIR for JetSMS, type C for MobilDev, recipient 11 for NetGSM.
            var result = (SMSResult)SendSMS.SendSms(new[] { number }, new[] { "Kampanya" }, messageType, recipientType);

            Assert.Equal(999, result.StatusCode);
            // An empty record for the number shows no provider was called.
            Assert.DoesNotContain(Recorded(), m => m[3].EndsWith(number.Substring(1)));
        }
    }
}
