/*
 * Runs the ITS transactions through TransactionHelper.Execute, as the application does, usually on
 * a fresh QR code from StandIns.Karekod. Each test checks the answer, the per-code result in
 * karekod_durum, the columns stored on the code and, through Durum, the last ITS operation code
 * that the status check reports. Most tests buy a code with Al first, then sell, transfer,
 * deactivate or return it, and cancel where a cancel exists. Tests that write a wrong password or
 * an empty GLN call StandIns.Baslat again in a finally block, as the constructor does before each
 * test.
 */
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.ITS;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.BusinessMessages.ITS.AlimIade;
using RALSAREL.Common.BusinessMessages.ITS.CheckStatus;
using RALSAREL.Common.BusinessMessages.ITS.Deactivation;
using RALSAREL.Common.BusinessMessages.ITS.Info;
using RALSAREL.Common.BusinessMessages.ITS.Transfer;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

namespace RALSAREL.Tests.ItsRxws
{
    /// <summary>
    /// The ITS notification and query transactions as the main application calls them, against the
    /// ITS stand-in and the database: a serial's state follows the notifications, and each answer
    /// carries the notification id and the per-product code the stand-in gave.
    /// </summary>
    public class ItsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one of them.
        /// </summary>
        public ItsTests()
        {
            StandIns.Baslat();
        }

        static List<ralsarel_tbl_qr_kod> Liste(ralsarel_tbl_qr_kod kod)
        {
            return new List<ralsarel_tbl_qr_kod> { kod };
        }

        static ProductItem Urun(ralsarel_tbl_qr_kod kod)
        {
            // Copies the stored code into a product item; XDString is the expiry written as
            // yyMMdd, six digits.
            return new ProductItem { QRCode = new ProductQRCode { GlobalTradeProductNo = kod.global_ticaret_numarasi, PartyNumber = kod.parti_numarasi, SerieNumber = kod.seri_numarasi, ExpirenceDate = kod.miad, XDString = kod.miad.ToString("yyMMdd") } };
        }

        static ITSBuyProductResponse Al(ralsarel_tbl_qr_kod kod)
        {
            // Buys one code; because of as, an answer of another type would come back null.
            return TransactionHelper.Execute<ITSBuyProductTransaction>(new ITSBuyProductRequest { QRKodListe = Liste(kod) }) as ITSBuyProductResponse;
        }

        /// <summary>A QR code of this run whose stored serial is in lower case.</summary>
        static ralsarel_tbl_qr_kod KucukHarfli()
        {
            var kod = StandIns.Karekod();
            // The serial is lowered both on the object and in its database row, so the
            // transactions see a lower-case serial wherever they read it.
            kod.seri_numarasi = kod.seri_numarasi.ToLowerInvariant();
            TestSupport.Execute("update ralsarel_tbl_qr_kod set seri_numarasi = @p0 where qr_code_id = @p1", kod.seri_numarasi, kod.qr_code_id);
            return kod;
        }

        static QrCheckResponseItem Durum(ralsarel_tbl_qr_kod kod)
        {
            // Checks one code with a 3000 timeout; a failure fails the test with the error text,
            // and Single requires exactly one result.
            var cevap = TransactionHelper.Execute<ItsCheckStatusTransaction>(new ITSCheckStatusRequest { QrKodList = Liste(kod), TimeOut = 3000 }) as ITSCheckStatusResponse;
            Assert.True(cevap.IsTransactionSuccess, cevap.ErrorMessageText);
            return Assert.Single(cevap.QrKodList);
        }

        [Fact]
        public void APurchaseIsNotifiedAndMarkedAndASecondPurchaseOfTheSerialGetsAWarning()
        {
            var kod = StandIns.Karekod();

            var alim = Al(kod);
            Assert.True(alim.IsTransactionSuccess, alim.ErrorMessageText);
            Assert.False(string.IsNullOrEmpty(alim.NotificationID));
            // A successful code is marked 0. The row's purchase flag must be set, and the status
            // check must report 60014.
            Assert.Equal(0, Assert.Single(alim.QRKodListe).karekod_durum);
            Assert.True(StandIns.Kolon<bool>(kod, "alis_bildirimi"));
            Assert.Equal(60014, Durum(kod).son_islem_its_kod);

            // Buying the same serial again still succeeds as a transaction, with a new
            // notification id, but the code gets 10223.
            var ikinci = Al(kod);
            Assert.True(ikinci.IsTransactionSuccess);
            Assert.NotEqual(alim.NotificationID, ikinci.NotificationID);
            Assert.Equal(10223, ikinci.QRKodListe[0].karekod_durum);
        }

        [Fact]
        public void ASaleIsNotifiedOnceASecondSaleGetsAWarningAndTheCancelPutsItBack()
        {
            var kod = StandIns.Karekod();
            Al(kod);
            var belge = new DocumentItem { DocumentDate = DateTime.Today, DocumentNumber = TestSupport.Unique("R"), PatientTCID = "11111111110", RKN = "" };

            var satis = TransactionHelper.Execute<ITSSellProductTransaction>(new ITSSellProductRequest { Products = new List<ProductItem> { Urun(kod) }, TargetStakeHolder = "0000000000000", Document = belge }) as ITSSellProductResponse;
            Assert.True(satis.IsTransactionSuccess, satis.ErrorMessageText);
            Assert.False(string.IsNullOrEmpty(satis.NotificationID));
            // WarningCodes is text, parsed here to check that it is 0.
            Assert.Equal(0, int.Parse(Assert.Single(satis.Products).WarningCodes));
            // After the sale, the last operation code moves from the purchase's 60014 to 60011.
            Assert.Equal(60011, Durum(kod).son_islem_its_kod);

            // The second sale goes through the partial transaction: the transaction succeeds, but
            // the product carries warning 10224.
            var ikinci = TransactionHelper.Execute<ITSSellProductPartialTransaction>(new ITSSellProductRequest { Products = new List<ProductItem> { Urun(kod) }, TargetStakeHolder = "0000000000000", Document = belge }) as ITSSellProductResponse;
            Assert.True(ikinci.IsTransactionSuccess);
            Assert.Equal("10224", ikinci.Products[0].WarningCodes);

            var iptal = TransactionHelper.Execute<ITSSellProductReturnTransaction>(new ITSSellProductReturnRequest { QRKodListe = Liste(kod), TargetStakeHolder = "0000000000000", Document = belge }) as ITSSellProductReturnResponse;
            Assert.True(iptal.IsTransactionSuccess, iptal.ErrorMessageText);
            Assert.Equal(0, iptal.QRKodListe[0].karekod_durum);
            // Cancelling the sale puts the last code back to the purchase's 60014; a second cancel
            // gets 10246.
            Assert.Equal(60014, Durum(kod).son_islem_its_kod);

            iptal = TransactionHelper.Execute<ITSSellProductReturnTransaction>(new ITSSellProductReturnRequest { QRKodListe = Liste(kod), TargetStakeHolder = "0000000000000", Document = belge }) as ITSSellProductReturnResponse;
            Assert.Equal(10246, iptal.QRKodListe[0].karekod_durum);
        }

        [Fact]
        public void ASaleOfMoreThanAHundredProductsKeepsTheNotificationIdOfEachBatch()
        {
            // 101 products with distinct serials, built in memory only.
            var urunler = Enumerable.Range(0, 101).Select(i => new ProductItem { QRCode = new ProductQRCode { GlobalTradeProductNo = StandIns.Gtin, PartyNumber = "P38", SerieNumber = TestSupport.Unique("B"), ExpirenceDate = new DateTime(2030, 1, 31), XDString = "300131" } }).ToList();
            var belge = new DocumentItem { DocumentDate = DateTime.Today, DocumentNumber = TestSupport.Unique("R"), PatientTCID = "11111111110", RKN = "" };

            var satis = TransactionHelper.Execute<ITSSellProductPartialTransaction>(new ITSSellProductRequest { Products = urunler, TargetStakeHolder = "0000000000000", Document = belge }) as ITSSellProductResponse;
            Assert.True(satis.IsTransactionSuccess, satis.ErrorMessageText);
            Assert.Equal(101, satis.Products.Count);
            // All 101 items come back, and exactly two distinct ids in the comma-separated
            // NotificationID show that the sale was notified in two parts.
            Assert.Equal(2, satis.NotificationID.Split(',').Distinct().Count());
        }

        [Fact]
        public void ATransferAndADeactivationAndTheirCancelsMoveTheSerialAndBack()
        {
            var kod = StandIns.Karekod();
            Al(kod);

            // The transfer to the other GLN must set the last code to 60012 and GLN2 to the
            // target.
            var devir = TransactionHelper.Execute<ITSTransferProductTransaction>(new ITSTransferProductRequest { QRKodListe = Liste(kod), TargetStakeHolderCode = StandIns.BaskaGln }) as ITSTransferProductResponse;
            Assert.True(devir.IsTransactionSuccess, devir.ErrorMessageText);
            Assert.Equal(0, devir.QRKodListe[0].karekod_durum);
            var durum = Durum(kod);
            Assert.Equal(60012, durum.son_islem_its_kod);
            Assert.Equal(StandIns.BaskaGln, durum.GLN2);

            var devirIptal = TransactionHelper.Execute<ITSTransferProductReturnTransaction>(new ITSTransferProductReturnRequest { QRKodListe = Liste(kod) }) as ITSTransferProductReturnResponse;
            Assert.True(devirIptal.IsTransactionSuccess);
            Assert.Equal(0, devirIptal.QRKodListe[0].karekod_durum);
            // Cancelling a transfer that is already cancelled gets 10247.
            devirIptal = TransactionHelper.Execute<ITSTransferProductReturnTransaction>(new ITSTransferProductReturnRequest { QRKodListe = Liste(kod) }) as ITSTransferProductReturnResponse;
            Assert.Equal(10247, devirIptal.QRKodListe[0].karekod_durum);

            var belge = new DocumentItem { DocumentDate = DateTime.Today, DocumentNumber = "D1" };
            // Deactivation with code 30 sets the last code to 60016, and its cancel returns it to
            // the purchase's 60014.
            var deaktivasyon = TransactionHelper.Execute<ITSDeactivationTransaction>(new ITSDeactivationRequest { QRKodListe = Liste(kod), DeaktivasyonKod = "30", DeaktivasyonAciklama = "Geri çekme", Document = belge }) as ITSDeactivationResponse;
            Assert.True(deaktivasyon.IsTransactionSuccess, deaktivasyon.ErrorMessageText);
            Assert.Equal(0, deaktivasyon.QRKodListe[0].karekod_durum);
            Assert.Equal(60016, Durum(kod).son_islem_its_kod);

            var deaktivasyonIptal = TransactionHelper.Execute<ITSDeactivationIptalTransaction>(new ITSDeactivationIptalRequest { QRKodListe = Liste(kod), DeaktivasyonKod = "30", Document = belge }) as ITSDeactivationIptalResponse;
            Assert.True(deaktivasyonIptal.IsTransactionSuccess);
            Assert.Equal(0, deaktivasyonIptal.QRKodListe[0].karekod_durum);
            Assert.Equal(60014, Durum(kod).son_islem_its_kod);
        }

        /// <summary>A transfer ITS took whose codes could not be matched (an empty entry in the list) fails with the reason and keeps its notification id.</summary>
        [Fact]
        public void ATransferWhoseCodesCannotBeMatchedTellsWhy()
        {
            var kod = StandIns.Karekod();
            Al(kod);

            // The first entry is a real, purchased code and the second is null.
            var devir = TransactionHelper.Execute<ITSTransferProductTransaction>(new ITSTransferProductRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { kod, null }, TargetStakeHolderCode = StandIns.BaskaGln }) as ITSTransferProductResponse;

            Assert.False(devir.IsTransactionSuccess);
            Assert.False(string.IsNullOrEmpty(devir.NotificationID));
            Assert.True(devir.HasErrorMessage);
            Assert.False(string.IsNullOrEmpty(devir.ErrorMessageText));
        }

        [Fact]
        public void APurchaseReturnIsNotifiedAndMarkedAndTheSerialCanBeBoughtBack()
        {
            var kod = StandIns.Karekod();
            Al(kod);

            // A return to the given seller GLN must give a notification code, set the row's return
            // flag, set the last code to 60015 and set GLN1 to that seller.
            var iade = TransactionHelper.Execute<ITSAlimIadeTransaction>(new ITSUrunAlimIadeRequest { QRKodListe = Liste(kod), SaticiGLN = "8680380009990" }) as ITSUrunAlimIadeResponse;
            Assert.True(iade.IsTransactionSuccess, iade.ErrorMessageText);
            Assert.False(string.IsNullOrEmpty(iade.BildirimKodu));
            Assert.Equal(0, iade.QRKodListe[0].karekod_durum);
            Assert.True(StandIns.Kolon<bool>(kod, "alim_iade_bildirimi"));
            var durum = Durum(kod);
            Assert.Equal(60015, durum.son_islem_its_kod);
            Assert.Equal("8680380009990", durum.GLN1);

            // Buying the code back goes through the combined transaction, which wraps a plain
            // purchase request; it must report every code as notified.
            var geriAlim = TransactionHelper.Execute<ItsAlimAlimIadeTransaction>(new ItsAlimAlimIadeRequest { AlimRequest = new ITSBuyProductRequest { QRKodListe = Liste(kod) } }) as ItsAlimAlimIadeResponse;
            Assert.True(geriAlim.IsTransactionSuccess);
            Assert.True(geriAlim.TumKarekodlarBildirildi);
            Assert.Equal(0, Assert.Single(geriAlim.QRKodListe).karekod_durum);
        }

        [Fact]
        public void AVerificationIsStoredOnTheCodeAndTheStockComparisonTellsOwnFromUnreportedCodes()
        {
            var kod = StandIns.Karekod();
            var bildirilmemis = StandIns.Karekod();
            Al(kod);

            // One bought code and one never reported: the verification gives 40001 and 40002 in
            // list order and stores each value on its own row.
            var sorgu = TransactionHelper.Execute<ITSUrunSorgulaTransaction>(new ITSUrunSorgulamaRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { kod, bildirilmemis } }) as ITSUrunSorgulamaResponse;
            Assert.True(sorgu.IsTransactionSuccess);
            Assert.Equal(new[] { 40001, 40002 }, sorgu.QRKodListe.Select(k => k.karekod_durum));
            Assert.Equal(40001, StandIns.Kolon<int>(kod, "karekod_durum"));
            Assert.Equal(40002, StandIns.Kolon<int>(bildirilmemis, "karekod_durum"));

            var stok = TransactionHelper.Execute<ITSSTokSorgulaTransaction>(new ITSStokKarsilastirmaRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { kod, bildirilmemis } }) as ITSStokKarsilastirmaResponse;
            Assert.True(stok.IsTransactionSuccess);
            // The stock comparison places the bought code in own stock with no difference, and the
            // unreported code as not-reported stock with a difference.
            Assert.Equal(new[] { (int)QRKodStatus.OwnerStock, (int)QRKodStatus.NotReportedStock }, stok.StokDurumList.Select(s => (int)s.qr_kod_status));
            Assert.Equal(new[] { false, true }, stok.StokDurumList.Select(s => s.FarklilikDurum));
            // The product name comes from the service's product list.
            Assert.Equal("ORNEKOL 500 MG 20 TABLET", stok.StokDurumList[0].UrunIsim);
        }

        [Fact]
        public void APurchaseOfALowerCaseSerialGetsItsCode()
        {
            // Each lower-case test repeats an operation tested above and checks that the
            // transaction still succeeds and the code gets 0.
            var alim = Al(KucukHarfli());
            Assert.True(alim.IsTransactionSuccess, alim.ErrorMessageText);
            Assert.Equal(0, Assert.Single(alim.QRKodListe).karekod_durum);
        }

        [Fact]
        public void ASaleOfALowerCaseSerialIsReportedAsDone()
        {
            var kod = KucukHarfli();
            Al(kod);
            var belge = new DocumentItem { DocumentDate = DateTime.Today, DocumentNumber = TestSupport.Unique("R"), PatientTCID = "11111111110", RKN = "" };

            var satis = TransactionHelper.Execute<ITSSellProductTransaction>(new ITSSellProductRequest { Products = new List<ProductItem> { Urun(kod) }, TargetStakeHolder = "0000000000000", Document = belge }) as ITSSellProductResponse;
            Assert.True(satis.IsTransactionSuccess, satis.ErrorMessageText);
            // The lower-case serial must still move the last code to 60011.
            Assert.Equal(60011, Durum(kod).son_islem_its_kod);
        }

        [Fact]
        public void ATransferOfALowerCaseSerialAndItsCancelGetTheirCodes()
        {
            var kod = KucukHarfli();
            Al(kod);

            var devir = TransactionHelper.Execute<ITSTransferProductTransaction>(new ITSTransferProductRequest { QRKodListe = Liste(kod), TargetStakeHolderCode = StandIns.BaskaGln }) as ITSTransferProductResponse;
            Assert.True(devir.IsTransactionSuccess, devir.ErrorMessageText);
            Assert.Equal(0, devir.QRKodListe[0].karekod_durum);
            var devirIptal = TransactionHelper.Execute<ITSTransferProductReturnTransaction>(new ITSTransferProductReturnRequest { QRKodListe = Liste(kod) }) as ITSTransferProductReturnResponse;
            Assert.True(devirIptal.IsTransactionSuccess);
            Assert.Equal(0, devirIptal.QRKodListe[0].karekod_durum);
        }

        [Fact]
        public void ADeactivationOfALowerCaseSerialAndItsCancelGetTheirCodes()
        {
            var kod = KucukHarfli();
            Al(kod);
            var belge = new DocumentItem { DocumentDate = DateTime.Today, DocumentNumber = "D1" };

            var deaktivasyon = TransactionHelper.Execute<ITSDeactivationTransaction>(new ITSDeactivationRequest { QRKodListe = Liste(kod), DeaktivasyonKod = "30", DeaktivasyonAciklama = "Geri çekme", Document = belge }) as ITSDeactivationResponse;
            Assert.True(deaktivasyon.IsTransactionSuccess, deaktivasyon.ErrorMessageText);
            var deaktivasyonIptal = TransactionHelper.Execute<ITSDeactivationIptalTransaction>(new ITSDeactivationIptalRequest { QRKodListe = Liste(kod), DeaktivasyonKod = "30", Document = belge }) as ITSDeactivationIptalResponse;
            Assert.True(deaktivasyonIptal.IsTransactionSuccess);
            Assert.Equal(0, deaktivasyonIptal.QRKodListe[0].karekod_durum);
        }

        [Fact]
        public void APurchaseReturnOfALowerCaseSerialGetsItsCode()
        {
            var kod = KucukHarfli();
            Al(kod);

            var iade = TransactionHelper.Execute<ITSAlimIadeTransaction>(new ITSUrunAlimIadeRequest { QRKodListe = Liste(kod), SaticiGLN = "8680380009990" }) as ITSUrunAlimIadeResponse;
            Assert.True(iade.IsTransactionSuccess, iade.ErrorMessageText);
            Assert.Equal(0, iade.QRKodListe[0].karekod_durum);
        }

        [Fact]
        public void ALowerCaseSerialInOwnStockOrHeldInTrustIsNoDifference()
        {
            var kod = KucukHarfli();
            Al(kod);

            // First the code where the purchase leaves it: own stock, with no difference.
            var stok = TransactionHelper.Execute<ITSSTokSorgulaTransaction>(new ITSStokKarsilastirmaRequest { QRKodListe = Liste(kod) }) as ITSStokKarsilastirmaResponse;
            Assert.True(stok.IsTransactionSuccess);
            var durum = Assert.Single(stok.StokDurumList);
            Assert.Equal((int)QRKodStatus.OwnerStock, (int)durum.qr_kod_status);
            Assert.False(durum.FarklilikDurum);

            // Held in trust for a patient: nothing is notified, so the pack is still registered to the pharmacy.
            kod.bulundugu_yer = 3;
            // The location is changed only on the object, not in the database row.
            stok = TransactionHelper.Execute<ITSSTokSorgulaTransaction>(new ITSStokKarsilastirmaRequest { QRKodListe = Liste(kod) }) as ITSStokKarsilastirmaResponse;
            Assert.False(Assert.Single(stok.StokDurumList).FarklilikDurum);
        }

        [Fact]
        public void AStatusCheckOfAListLongerThanTheQuotaFailsWhenItsBatchesFail()
        {
            // 501 codes built in memory only. With the wrong password, every batch is refused, and
            // the whole answer must fail with 401 in its text.
            var kodlar = Enumerable.Range(0, 501).Select(i => new ralsarel_tbl_qr_kod { global_ticaret_numarasi = StandIns.Gtin, miad = new DateTime(2030, 1, 31), parti_numarasi = "P38", seri_numarasi = "K" + i }).ToList();
            try
            {
                TestSupport.SaveSettings("its_sifre", "yanlis");
                var cevap = TransactionHelper.Execute<ItsCheckStatusTransaction>(new ITSCheckStatusRequest { QrKodList = kodlar, TimeOut = 3000 }) as ITSCheckStatusResponse;
                Assert.False(cevap.IsTransactionSuccess);
                Assert.Contains("401", cevap.ErrorMessageText);
            }
            finally
            {
                // Runs even when an assertion fails, so the wrong password does not carry into
                // later tests.
                StandIns.Baslat();
            }
        }

        [Fact]
        public void TheTestProductsComeFromTheService()
        {
            var cevap = TransactionHelper.Execute<ITSGetTestProductListTransaction>(new ITSGetTestProductListRequest()) as ITSGetTestProductListResponse;

            // The test list must be exactly these two products, compared as text.
            Assert.Equal(new[] { "08680380000011 - ORNEKOL 500 MG 20 TABLET", "08680380000028 - ORNEKSILIN 1000 MG 14 TABLET" }, cevap.ProductList.Select(p => p.ToString()));

            // All products reach the client through the data contract serializer.
            var hepsi = TransactionHelper.Execute<GetAllProductsTransaction>(new GetAllProductsRequest());
            var serializer = new DataContractSerializer(typeof(GetAllProductsResponse));
            var akis = new MemoryStream();
            serializer.WriteObject(akis, hepsi);
            // The stream must be rewound after writing, or ReadObject would start reading at its
            // end.
            akis.Position = 0;
            // After the round trip, the full product list must equal the test list.
            Assert.Equal(cevap.ProductList.Select(p => p.ToString()), ((GetAllProductsResponse)serializer.ReadObject(akis)).ProductList.Select(p => p.ToString()));
        }

        [Fact]
        public void AnUnknownGtinAWrongPasswordAndAMissingGlnAreReported()
        {
            var bilinmeyen = StandIns.Karekod("08680380000099");
            var alim = Al(bilinmeyen);
            Assert.True(alim.IsTransactionSuccess);
            // An unknown GTIN does not fail the transaction; only the code gets 11004.
            Assert.Equal(11004, alim.QRKodListe[0].karekod_durum);

            try
            {
                TestSupport.SaveSettings("its_sifre", "yanlis");
                alim = Al(StandIns.Karekod());
                Assert.False(alim.IsTransactionSuccess);
                Assert.Contains("401", alim.ErrorMessageText);

                // The password is still wrong at this point, yet the error names the GLN, so the
                // missing GLN is reported instead of a 401.
                TestSupport.SaveSettings("gln_no", "");
                alim = Al(StandIns.Karekod());
                Assert.False(alim.IsTransactionSuccess);
                Assert.Contains("GLN No", alim.ErrorMessageText);
            }
            finally
            {
                StandIns.Baslat();
            }
        }
    }
}
