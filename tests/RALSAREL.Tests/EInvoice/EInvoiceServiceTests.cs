/*
 * Runs the jobs of EInvoiceService.InvoiceService once for each provider value of efatura_firma,
 * against a local server that the static constructor starts once on port 8110. Each test first
 * calls Account, which writes the provider and account settings to the database and clears the
 * cached service so that the next InvoiceService read is built from them. A test that switches
 * account calls Account again. Invoices come from SgkInvoice or NewInvoice, both numbered by
 * NextNumber from one static counter. FromDepot sends one as the depot so that the pharmacy can
 * receive it.
 */
using RALSAREL.Entegration.EFaturaEntegrasyon;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Entegration.EFaturaEntegrasyon.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace RALSAREL.Tests.EInvoice
{
    using Invoice = RALSAREL.Entegration.EFaturaEntegrasyon.EInvoice;

    /// <summary>
    /// The jobs of EInvoiceService.InvoiceService against the providers' stand-in, which the tests'
    /// App.config points the clients at (port 8110). efatura_firma picks the provider: 0 Kolaysoft,
    /// 1 EDM, 2 Turkcell. The pharmacy (1234567890) and a depot (9876543210) have accounts; SGK is a
    /// registered receiver.
    /// </summary>
    public class EInvoiceServiceTests
    {
        /// <summary>
        /// Must match the port that the tests' App.config gives the clients; the static constructor
        /// starts the server on it.
        /// </summary>
        const int Port = 8110;
        const string Pharmacy = "1234567890", Depot = "9876543210", Sgk = "7750409379";
        /// <summary>
        /// Receiver aliases passed to SendInvoice: the pharmacy's when the depot sends to it, and
        /// SGK's for SGK invoices. SGK's is also the one alias GetEInvoiceAliasList must return for
        /// SGK.
        /// </summary>
        const string PharmacyAlias = "urn:mail:defaultpk@ornekeczanesi.com.tr", SgkAlias = "urn:mail:defaultpk@sgk.gov.tr";
        /// <summary>
        /// The last counter value used by NextNumber, shared by every test of the class. The
        /// last-number tests compare GetLastInvoiceId with it, so they hold only while the invoice
        /// they have just sent took the latest number.
        /// </summary>
        static int _lastNumber;

        /// <summary>
        /// Runs once, before the first test of the class, so one server serves all of them. It is
        /// given the port as a number and as text, and the path of users.json under the output
        /// folder's Data/EInvoice.
        /// </summary>
        static EInvoiceServiceTests()
        {
            TestSupport.StartServer(EInvoiceStub.Program.Main, Port, Port.ToString(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "EInvoice", "users.json"));
        }

        /// <summary>
        /// Signs in as the pharmacy or the depot of the provider (Turkcell takes the API key as the
        /// password) and gives the provider's service, made anew for the new settings.
        /// </summary>
        static EInvoiceService Account(int firma, string vkn = Pharmacy, string password = null)
        {
            // Any VKN other than the pharmacy's signs in with the depot's user name, password and
            // source alias.
            bool pharmacy = vkn == Pharmacy;
            TestSupport.ConnectDatabase();
            // The password argument wins. Otherwise provider 2 gets the account's API key and the
            // other providers get the account's password, chosen for pharmacy or depot; for
            // example, Account(2, Depot) signs in with the depot's key.
            TestSupport.SaveSettings(
                "efatura_firma", firma.ToString(),
                "efatura_kullanici_adi", pharmacy ? "eczane" : "depo",
                "efatura_kullanici_sifre", password ?? (firma == 2 ? (pharmacy ? "eczane-anahtar" : "depo-anahtar") : (pharmacy ? "sifre" : "depo-sifre")),
                "efatura_vkn", vkn,
                "efatura_source_urn", pharmacy ? "urn:mail:defaultgb@ornekeczanesi.com.tr" : "urn:mail:defaultgb@ornekdepo.com.tr");
            // Drops the cached service. Without this, InvoiceService would keep the provider and
            // account of the previous test.
            EInvoiceService.ClearInstance();
            return EInvoiceService.InvoiceService;
        }

        /// <summary>
        /// The number is the prefix, the four-digit year, then the counter padded to nine digits.
        /// With the counter at 6, NextNumber("SGK") raises it to 7 and gives SGK, the year and
        /// 000000007, sixteen characters in all.
        /// </summary>
        static string NextNumber(string prefix) => prefix + DateTime.Now.Year + (++_lastNumber).ToString("D9");

        static Invoice SgkInvoice()
        {
            var invoice = EInvoiceFactory.CreateSGKEInvoice(DateTime.Now, new DateTime(DateTime.Now.Year, 1, 1), new DateTime(DateTime.Now.Year, 1, 31));
            invoice.DocumentID = NextNumber("SGK");
            // One unit at 118 with 18 percent tax included, so 100 net and 18 tax; the fetch test
            // expects a payable amount of 118.
            invoice.AddEInvoiceItemWithTaxInclusive("Reçete bedeli", "C62", 118m, 18, 1);
            // Totals are worked out from the items, so this call has to follow every item added;
            // the update test calls it again after adding its second line.
            invoice.SetTotalPrices();
            return invoice;
        }

        static Invoice NewInvoice(EInvoiceProfileCode profile, string prefix, string customer)
        {
            var invoice = EInvoiceFactory.CreateBaseEInvoice(DateTime.Now, profile, EInvoiceTypeCode.SATIS);
            // The customer number is the receiver's: the pharmacy's for depot invoices, the
            // depot's for the taxable-amount test, and an eleven-digit number for e-archive
            // invoices.
            invoice.CustomerInfo = EInvoiceCustomerInfo.CreateCustomerInfo(customer, "ALICI", "Çankaya", "TÜRKİYE", "Çankaya", "ANKARA");
            invoice.DocumentID = NextNumber(prefix);
            // Two units for 59 in all, tax included at 18 percent. 59 / 1.18 gives 50 net for the
            // line and 25 per unit; the taxable-amount test checks for the 50.
            invoice.AddEInvoiceItemWithTaxInclusive("Kolonya", "C62", 59m, 18, 2);
            invoice.SetTotalPrices();
            return invoice;
        }

        /// <summary>The depot sends the pharmacy an e-invoice; the pharmacy signs in to receive it.</summary>
        static Invoice FromDepot(int firma, EInvoiceProfileCode profile)
        {
            var invoice = NewInvoice(profile, "DEP", Pharmacy);
            // Signs in as the provider's depot and stays signed in, so the caller must call
            // Account again to act as the pharmacy.
            Account(firma, Depot).SendInvoice(invoice, PharmacyAlias);
            return invoice;
        }

        /// <summary>
        /// Lists invoices by invoice date, today only, which covers the invoices these tests issue
        /// because they are dated DateTime.Now. A number narrows the list to that invoice, which
        /// the tests read with Single.
        /// </summary>
        static EInvoiceQueryRequest Query(EFaturaYonu direction, string number = null) => new EInvoiceQueryRequest
        {
            InvoiceType = EFaturaTuru.EFATURA, Direction = direction, DocumentId = number,
            DateType = EFaturaTarihTuru.FaturaTarihi, StartDate = DateTime.Today, EndDate = DateTime.Today
        };

        /// <summary>
        /// Reads the UBL bytes as UTF-8 and takes the first element named PayableAmount, whatever
        /// its namespace. The value is parsed with the invariant culture, so a dot is the decimal
        /// separator. First throws if there is no such element.
        /// </summary>
        static decimal Payable(byte[] ubl) =>
            decimal.Parse(XElement.Parse(Encoding.UTF8.GetString(ubl)).Descendants().First(e => e.Name.LocalName == "PayableAmount").Value, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Providers 0 and 1 answer a send with Isleniyor and provider 2 with Alindi, but the later
        /// status query must give Gonderildi with code 1300 for all three.
        /// </summary>
        [Theory]
        [InlineData(0, EInvoiceStatusEnum.Isleniyor)]
        [InlineData(1, EInvoiceStatusEnum.Isleniyor)]
        [InlineData(2, EInvoiceStatusEnum.Alindi)]
        public void AnSgkInvoiceSentIsDeliveredAndItsStatusComesBack(int firma, EInvoiceStatusEnum sent)
        {
            var service = Account(firma);
            var invoice = SgkInvoice();

            Assert.Equal(sent, service.SendInvoice(invoice, SgkAlias).Status);

            var status = service.GetInvoiceStatus(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, invoice.UUID);
            // Status and code are compared as one array, so a failure shows both values.
            Assert.Equal(new object[] { EInvoiceStatusEnum.Gonderildi, "1300" }, new object[] { status.Status, status.StatusCode });
        }

        [Theory]
        [InlineData(0, EInvoiceStatusEnum.Isleniyor)]
        [InlineData(1, EInvoiceStatusEnum.Isleniyor)]
        [InlineData(2, EInvoiceStatusEnum.Alindi)]
        public void AnUpdatedInvoiceReplacesTheOneSent(int firma, EInvoiceStatusEnum updated)
        {
            var service = Account(firma);
            var invoice = SgkInvoice();
            service.SendInvoice(invoice, SgkAlias);
            // A second identical line doubles the payable amount to 236 under the same UUID, so
            // the fetched XML shows whether the update replaced the stored invoice.
            invoice.AddEInvoiceItemWithTaxInclusive("Reçete bedeli", "C62", 118m, 18, 1);
            invoice.SetTotalPrices();

            Assert.Equal(updated, service.UpdateInvoice(invoice, SgkAlias).Status);
            Assert.Equal(236m, Payable(service.GetInvoice(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, invoice.UUID, EFaturaIcerikTipi.XML).documentContent));
        }

        /// <summary>Kolaysoft and EDM preview the draft; Turkcell the invoice it keeps.</summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void APreviewShowsTheInvoice(int firma)
        {
            var service = Account(firma);
            var invoice = SgkInvoice();
            if (firma == 2)
                service.SendInvoice(invoice, SgkAlias);

            var preview = service.PreviewInvoice(invoice, EFaturaIcerikTipi.HTML, SgkAlias);

            Assert.True(preview.success);
            // The rendered HTML is read as UTF-8 and must contain the word FATURA followed by the
            // invoice number.
            Assert.Contains("FATURA " + invoice.DocumentID, Encoding.UTF8.GetString(preview.previewContent));
        }

        [Fact]
        public void AHeaderOnlyPreviewGivesTheStatusWithoutContent()
        {
            // NONE asks for no content: provider 1 still reports success and gives a null preview.
            var preview = Account(1).PreviewInvoice(SgkInvoice(), EFaturaIcerikTipi.NONE, SgkAlias);

            Assert.True(preview.success);
            Assert.Null(preview.previewContent);
        }

        /// <summary>Two at 29.50 with tax: the taxable amounts are the line total 50, not the unit price 25.</summary>
        [Fact]
        public void TheTaxableAmountsAreTheLineTotals()
        {
            Account(0);
            // Builds the UBL locally without sending it; Account(0) puts the settings in place
            // before the build.
            var ubl = XElement.Parse(NewInvoice(EInvoiceProfileCode.TEMELFATURA, "ECZ", Depot).ToEInvoiceXML());

            // Exactly two TaxableAmount elements are expected, each equal to the line's net total
            // of 50; the unit net price of 25 would fail the check.
            Assert.Equal(new[] { 50m, 50m }, ubl.Descendants().Where(e => e.Name.LocalName == "TaxableAmount")
                .Select(e => decimal.Parse(e.Value, System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void TheListsGiveTheInvoicesSentByNumberAndByDate(int firma)
        {
            var service = Account(firma);
            var first = SgkInvoice();
            var second = SgkInvoice();
            // Two sends, so the number query has to pick the second invoice out of at least two
            // from today.
            service.SendInvoice(first, SgkAlias);
            service.SendInvoice(second, SgkAlias);

            var byNumber = service.GetInvoiceList(Query(EFaturaYonu.GIDEN, second.DocumentID)).Single();
            // Other tests also send invoices today, so the date list is checked with Contains
            // rather than for equality.
            var byDate = service.GetInvoiceList(Query(EFaturaYonu.GIDEN)).Select(d => d.UUID).ToList();

            Assert.Equal(new object[] { second.UUID, EInvoiceStatusEnum.Gonderildi }, new object[] { byNumber.UUID, byNumber.InvoiceStatus.Status });
            Assert.Contains(first.UUID, byDate);
            Assert.Contains(second.UUID, byDate);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AnInvoiceIsFetchedByUuidAndByNumber(int firma)
        {
            var service = Account(firma);
            var invoice = SgkInvoice();
            service.SendInvoice(invoice, SgkAlias);

            var byUuid = service.GetInvoice(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, invoice.UUID, EFaturaIcerikTipi.XML);
            // The PDF is requested by number, and its bytes must start with the %PDF header.
            var byNumber = service.GetOutboundInvoice(EFaturaTuru.EFATURA, invoice.DocumentID, EFaturaIcerikTipi.PDF);

            Assert.Equal(118m, Payable(byUuid.documentContent));
            Assert.Equal(invoice.UUID, byNumber.UUID);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(byNumber.documentContent));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void TheLastNumberIsTheHighestSentUnderThePrefixAndYear(int firma)
        {
            var service = Account(firma);
            var invoice = SgkInvoice();
            service.SendInvoice(invoice, SgkAlias);

            // SgkInvoice raised the counter just above, so the highest SGK number of this year
            // must equal the counter.
            Assert.Equal(_lastNumber, service.GetLastInvoiceId(EFaturaTuru.EFATURA, "SGK", DateTime.Now.Year));
        }

        /// <summary>Kolaysoft with no invoice under the prefix and year gives 0, as EDM and Turkcell do.</summary>
        [Theory]
        [InlineData(EFaturaTuru.EFATURA)]
        [InlineData(EFaturaTuru.EARSIV)]
        public void KolaysoftGivesZeroAsTheLastNumberOfAYearWithoutInvoices(EFaturaTuru type)
        {
            // Neither invoice type has any invoice under the prefix in year 2000; the result must
            // be 0 rather than an error.
            Assert.Equal(0, Account(0).GetLastInvoiceId(type, "SGK", 2000));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AnAnswerToACommercialInvoiceReachesItsSenderAndIsGivenOnce(int firma)
        {
            // The depot sends a commercial invoice to the pharmacy; the pharmacy then signs in and
            // finds the invoice waiting for acceptance or rejection.
            var invoice = FromDepot(firma, EInvoiceProfileCode.TICARIFATURA);
            var service = Account(firma);
            Assert.Equal(EInvoiceStatusEnum.KabulRetBekliyor, service.GetInvoiceStatus(EFaturaTuru.EFATURA, EFaturaYonu.GELEN, invoice.UUID).Status);

            Assert.True(service.SendEInvoiceResponse(invoice.DocumentID, invoice.UUID, EFaturaTicariIslemTuru.KABUL).success);
            bool again;
            // Depending on the provider, a second answer fails either through its result or
            // through an exception; both count as refused.
            try { again = service.SendEInvoiceResponse(invoice.DocumentID, invoice.UUID, EFaturaTicariIslemTuru.RED).success; }
            catch (Exception) { again = false; }

            Assert.False(again);
            // The depot signs back in. Its outgoing invoice shows the first answer, acceptance, so
            // the later rejection did not take effect.
            Assert.Equal(EInvoiceStatusEnum.KabulEdildi, Account(firma, Depot).GetInvoiceStatus(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, invoice.UUID).Status);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AReceivedInvoiceMarkedReadIsListedAsRead(int firma)
        {
            var invoice = FromDepot(firma, EInvoiceProfileCode.TEMELFATURA);
            var service = Account(firma);
            // A fresh incoming invoice is listed with ReadState 0; marking it as read must turn
            // that to 1.
            Assert.Equal("0", service.GetInvoiceList(Query(EFaturaYonu.GELEN, invoice.DocumentID)).Single().ReadState);

            Assert.True(service.MarkEInvoice(new List<string> { invoice.UUID }, EFaturaYonu.GELEN, EFaturaIsaret.OKUNDU).success);

            Assert.Equal("1", service.GetInvoiceList(Query(EFaturaYonu.GELEN, invoice.DocumentID)).Single().ReadState);
        }

        /// <summary>Turkcell finds an e-archive invoice by its number, as the other providers do.</summary>
        [Fact]
        public void TurkcellFindsAnEArchiveInvoiceByNumber()
        {
            var service = Account(2);
            var invoice = NewInvoice(EInvoiceProfileCode.EARSIVFATURA, "ARS", "11111111110");
            // An e-archive invoice is sent without a receiver alias, so an empty string is passed.
            service.SendInvoice(invoice, "");

            // With ?., a missing invoice fails the assertion through a null UUID rather than
            // throwing.
            Assert.Equal(invoice.UUID, service.GetOutboundInvoice(EFaturaTuru.EARSIV, invoice.DocumentID, EFaturaIcerikTipi.XML)?.UUID);
        }

        /// <summary>Turkcell: marking an unknown invoice fails, and the mark of the list is no success though the next one's is.</summary>
        [Fact]
        public void TurkcellReportsAReadMarkThatFails()
        {
            var invoice = FromDepot(2, EInvoiceProfileCode.TEMELFATURA);

            // The first UUID is new and unknown, and the second is the depot's real invoice; the
            // overall result must still be failure.
            Assert.False(Account(2).MarkEInvoice(new List<string> { Guid.NewGuid().ToString(), invoice.UUID }, EFaturaYonu.GELEN, EFaturaIsaret.OKUNDU).success);
        }

        [Theory]
        [InlineData(0, EInvoiceStatusEnum.SistemYanitiIletiliyor, EInvoiceStatusEnum.IptalEdildi)]
        [InlineData(1, EInvoiceStatusEnum.SistemYanitiIletiliyor, EInvoiceStatusEnum.IptalEdildi)]
        [InlineData(2, EInvoiceStatusEnum.IptalEdildi, EInvoiceStatusEnum.Taslak)]
        public void ACancelledEArchiveInvoiceIsReportedCancelled(int firma, EInvoiceStatusEnum cancelled, EInvoiceStatusEnum after)
        {
            var service = Account(firma);
            var invoice = NewInvoice(EInvoiceProfileCode.EARSIVFATURA, "ARS", "11111111110");
            service.SendInvoice(invoice, "");
            // Right after sending, providers 0 and 1 report Imzalandi and provider 2 reports
            // Gonderildi.
            Assert.Equal(firma == 2 ? EInvoiceStatusEnum.Gonderildi : EInvoiceStatusEnum.Imzalandi, service.GetInvoiceStatus(EFaturaTuru.EARSIV, EFaturaYonu.GIDEN, invoice.UUID).Status);

            // Providers 0 and 1 answer the cancel with SistemYanitiIletiliyor and later report
            // IptalEdildi. Provider 2 answers IptalEdildi and later reports Taslak.
            Assert.Equal(cancelled, service.CancelInvoice(EFaturaTuru.EARSIV, invoice.UUID).Status);

            Assert.Equal(after, service.GetInvoiceStatus(EFaturaTuru.EARSIV, EFaturaYonu.GIDEN, invoice.UUID).Status);
        }

        /// <summary>Turkcell lists an e-archive invoice sent and updated, and takes its number as the last.</summary>
        [Fact]
        public void TurkcellListsAnEArchiveInvoiceSentAndUpdated()
        {
            var service = Account(2);
            var invoice = NewInvoice(EInvoiceProfileCode.EARSIVFATURA, "ARS", "11111111110");
            var query = Query(EFaturaYonu.GIDEN, invoice.DocumentID);
            // Query builds an e-invoice query, so the type is switched to e-archive here.
            query.InvoiceType = EFaturaTuru.EARSIV;

            service.SendInvoice(invoice, "");
            // The ARS invoice just sent took the latest value of the shared counter, so its number
            // must be the last ARS number of the year.
            Assert.Equal(_lastNumber, service.GetLastInvoiceId(EFaturaTuru.EARSIV, "ARS", DateTime.Now.Year));

            service.UpdateInvoice(invoice, "");
            // After the update, the number still lists exactly one invoice, with the same UUID.
            Assert.Equal(invoice.UUID, service.GetInvoiceList(query).Single().UUID);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void ARegisteredUserAndItsAliasesAreFound(int firma)
        {
            var service = Account(firma);

            // An unregistered VKN gives false, and SGK has exactly one alias.
            Assert.True(service.IsEInvoiceUser(Sgk));
            Assert.False(service.IsEInvoiceUser("1111111111"));
            Assert.Equal(new[] { SgkAlias }, service.GetEInvoiceAliasList(Sgk));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void TheCustomerInfoGivesTheSendingAliasAndThePrefixes(int firma)
        {
            var info = Account(firma).GetCustomerInfo(Pharmacy);

            // The sending alias comes back as the one Account wrote for the pharmacy.
            Assert.Equal("urn:mail:defaultgb@ornekeczanesi.com.tr", info.sourceUrn);
            // The test does not rely on dictionary key order, so the e-invoice prefixes are sorted
            // before comparing.
            Assert.Equal(new[] { "ECZ", "SGK" }, info.EFaturaPrefixList.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "ARS" }, info.EArsivPrefixList.Keys);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void EachInvoiceSentUsesOneCredit(int firma)
        {
            // Only providers 0 and 1 are tested, because provider 2 throws on the credit count.
            var service = Account(firma);
            int credits = service.GetCreditCount();

            service.SendInvoice(SgkInvoice(), SgkAlias);

            // The count is read before and after one send and must drop by exactly one.
            Assert.Equal(credits - 1, service.GetCreditCount());
        }

        /// <summary>Turkcell's client refuses the credit count and an e-invoice cancel itself.</summary>
        [Fact]
        public void TurkcellRefusesTheCreditCountAndAnEInvoiceCancel()
        {
            var service = Account(2);
            var invoice = SgkInvoice();
            service.SendInvoice(invoice, SgkAlias);

            Assert.Throws<EInvoiceNotSupportedException>(() => service.GetCreditCount());
            // The cancel returns GonderimHata rather than throwing, and the following status check
            // shows the invoice still Gonderildi.
            Assert.Equal(EInvoiceStatusEnum.GonderimHata, service.CancelInvoice(EFaturaTuru.EFATURA, invoice.UUID).Status);
            Assert.Equal(EInvoiceStatusEnum.Gonderildi, service.GetInvoiceStatus(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, invoice.UUID).Status);
        }

        /// <summary>
        /// A wrong password: Kolaysoft's last-number query is refused as an unauthorised user, EDM's
        /// login fails on its session, Turkcell refuses the key.
        /// </summary>
        [Fact]
        public void AWrongPasswordIsRefused()
        {
            // Account runs inside each lambda with the wrong password. Providers 0 and 1 throw
            // EInvoiceException, each with its own message text; provider 2 throws
            // HttpRequestException with 401 in the message.
            Assert.Contains("yetkisiz kullanıcı", Assert.Throws<EInvoiceException>(() => Account(0, password: "yanlis").GetLastInvoiceId(EFaturaTuru.EFATURA, "SGK", 2024)).Message);
            Assert.Contains("web servis", Assert.Throws<EInvoiceException>(() => Account(1, password: "yanlis").GetCreditCount()).Message);
            // Provider 2 is refused both on a plain query and on a send.
            Assert.Contains("401", Assert.Throws<HttpRequestException>(() => Account(2, password: "yanlis").GetCustomerInfo(Pharmacy)).Message);
            Assert.Contains("401", Assert.Throws<HttpRequestException>(() => Account(2, password: "yanlis").SendInvoice(SgkInvoice(), SgkAlias)).Message);
        }

        /// <summary>Turkcell's "not found" is no answer, not a draft; its refusal of a wrong key is no last number of 0.</summary>
        [Fact]
        public void TurkcellGivesNoStatusForAnUnknownInvoiceAndRefusesAWrongKeysLastNumber()
        {
            Assert.Equal(EInvoiceStatusEnum.NoResponse, Account(2).GetInvoiceStatus(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, Guid.NewGuid().ToString()).Status);
            Assert.Contains("401", Assert.Throws<HttpRequestException>(() => Account(2, password: "yanlis").GetLastInvoiceId(EFaturaTuru.EFATURA, "SGK", DateTime.Now.Year)).Message);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AnUnknownInvoiceIsNotFound(int firma)
        {
            var service = Account(firma);

            // NextNumber gives a number that no invoice has, and the fetch must give null rather
            // than throw.
            Assert.Null(service.GetOutboundInvoice(EFaturaTuru.EFATURA, NextNumber("SGK"), EFaturaIcerikTipi.NONE));
            // Provider 2's status for an unknown UUID is checked in its own test.
            if (firma != 2)
                Assert.Equal(EInvoiceStatusEnum.NoResponse, service.GetInvoiceStatus(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, Guid.NewGuid().ToString()).Status);
        }
    }
}
