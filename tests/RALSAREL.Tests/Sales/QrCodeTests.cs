/*
 * Runs the QR code transactions end to end against the test database: storing purchased codes and
 * looking them up, attaching a code to a sale line and releasing it, passivating and restoring
 * coded and codeless products, manual expiry codes, and the expiry report. Each test seeds its own
 * products and codes through the SalesSupport and TestSupport helpers with unique values. It then
 * checks both the transaction responses and the raw table rows, using SQL counts filtered on ids
 * created in that same test.
 */
using RALSAREL.Business.Transactions.Common.QrCode;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.CommonObjects.ITS;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>QR codes: storing them on purchase, finding them, selling and taking them back, passivating them, manual codes and expiries.</summary>
    public class QrCodeTests
    {
        /// <summary>
        /// Every test opens the database connection here because xUnit builds a new instance of the
        /// class for each test.
        /// </summary>
        public QrCodeTests() => ConnectDatabase();

        /// <summary>
        /// Builds an unsaved code whose trade number is the product's barcode with a leading zero,
        /// with a fixed lot and expiry. Calling it again with the same serial gives a separate
        /// object that names the same stored code, and the lookups below depend on that.
        /// </summary>
        private static ralsarel_tbl_qr_kod Code(int urunId, string seri) => new ralsarel_tbl_qr_kod
        {
            global_ticaret_numarasi = "0" + Barcode(urunId),
            seri_numarasi = seri, parti_numarasi = "L1", miad = new DateTime(2031, 1, 31), urun_id = urunId
        };

        [Fact]
        public void PurchasedCodesAreStoredOnceAndFound()
        {
            int urun = NewProduct(3);
            var a = Code(urun, "A" + Unique());
            var b = Code(urun, "B" + Unique());
            // Later lines read a.qr_code_id and b.qr_code_id directly, so the test relies on the
            // insert writing the new ids back into the objects it was given.
            var stored = Run<AlisQRKodInsertResponse, AlisQRKodInsertTransaction>(new AlisQRKodInsertRequest { QRKodList = new List<ralsarel_tbl_qr_kod> { a, b } });
            Assert.True(stored.IsTransactionSuccess, stored.ErrorMessageText);
            Assert.All(stored.KarekodListesi, q => Assert.True(q.qr_code_id > 0));
            // Sending an existing trade number and serial again must return the stored id rather
            // than add a second row.
            var again = Run<AlisQRKodInsertResponse, AlisQRKodInsertTransaction>(new AlisQRKodInsertRequest { QRKodList = new List<ralsarel_tbl_qr_kod> { Code(urun, a.seri_numarasi) } });
            Assert.Equal(a.qr_code_id, again.KarekodListesi.Single().qr_code_id);

            // Lookups match on trade number and serial, because the fresh object from Code carries
            // no id.
            var id = Run<GetQRKodIdByQRKodResponse, GetKarekodIdTransaction>(new GetQRKodIdByQRKodRequest { karekod_eleman = Code(urun, b.seri_numarasi) });
            Assert.Equal(b.qr_code_id, id.karekod_eleman.qr_code_id);
            var info = Run<GetQrKodInfoResponse, GetQrCodeInfoTransaction>(new GetQrKodInfoRequest { karekod_eleman = Code(urun, a.seri_numarasi) });
            Assert.True(info.karekod_eleman.stokta_mi);
            // An unknown serial gives a null element rather than a failed transaction.
            Assert.Null(Run<GetQrKodInfoResponse, GetQrCodeInfoTransaction>(new GetQrKodInfoRequest { karekod_eleman = Code(urun, "YOK" + Unique()) }).karekod_eleman);

            var yok = Code(urun, "C" + Unique());
            // The status query splits its input. Known codes come back with their ids, and codes
            // never stored come back in the separate not-in-system list.
            var durum = Run<GetQrCodeDurumResponse, GetQrCodeDurumTransaction>(new GetQrCodeDurumRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { a, yok } });
            Assert.Equal(a.qr_code_id, durum.QRKodListe.Single().qr_code_id);
            Assert.Equal(yok.seri_numarasi, durum.SistemdeBulunmayanQrKodlar.Single().seri_numarasi);

            // The product was created in this test, so its in-stock codes are exactly a and b. The
            // code in yok was never stored and is not counted.
            var stok = Run<ObjectSelectByIdResponse, StokQrCodeSelectByUrunIdTransaction>(new ObjectSelectByIdRequest { id = urun });
            Assert.Equal(2, ((List<ralsarel_tbl_qr_kod>)stok.SelectedByIdItem).Count);
            var adet = Run<UrunGecerliKarekodMiktariGetirResponse, UrunGecerliKarekodMiktariGetirTransaction>(new UrunGecerliKarekodMiktariGetirRequest { UrunIdList = new List<int> { urun } });
            Assert.Equal(2, adet.QrKodInfoList.Single().mevcut_karekod_adet);
            var byId = Run<QrKodSelectWithIdListResponse, QrCodeSelectByQrIdListTransaction>(new QrKodSelectWithIdListRequest { QrIdList = new List<int> { a.qr_code_id, b.qr_code_id } });
            Assert.Equal(2, byId.QRKodList.Count);
        }

        [Fact]
        public void CodesAreMovedOntoASaleCheckedAndTakenBack()
        {
            int urun = NewProduct(5), hasta = NewPatient();
            var qr = NewQr(urun);
            // The sale line carries no QR ids, so the code is attached afterwards through the move
            // transaction.
            var sale = PerakendeSatis(hasta, Kalem(urun, 1, 25m));
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(sale);
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            // The line id is read back from the request object, so the insert must write the new
            // line id into it.
            int kalemId = sale.SatisKalemler[0].SatisKalemBilgi.id;

            // Once the code is linked to the line, the lookups by invoice, by invoice id list and
            // by line id must each find exactly this one code.
            Assert.True(Run<QrCodeSatisaTasiResponse, QrCodeSatisaTasiTransaction>(new QrCodeSatisaTasiRequest { qr_kod_id_list = new List<int> { qr.qr_code_id }, bulundugu_yer = 2, satis_fatura_kalem_id = kalemId }).IsTransactionSuccess);
            Assert.Equal(qr.qr_code_id, Run<GetQRCodesResponse, GetQrCodesTransaction>(new GetQRCodesRequest { faturaId = saved.SatisFaturaId }).qrList.Single().qr_code_id);
            var bySale = Run<ObjectSelectByIdListResponse, SatisFaturaQrCodeSelectTransaction>(new ObjectSelectByIdListRequest { IdList = new List<int> { saved.SatisFaturaId } });
            Assert.Single((ralsarel_tbl_qr_kod[])bySale.SelectedByIdListItem);
            var byLine = Run<ObjectSelectByIdListResponse, SatisFaturaKalemQrCodeSelectTransaction>(new ObjectSelectByIdListRequest { IdList = new List<int> { kalemId } });
            Assert.Equal(kalemId, ((ralsarel_tbl_qr_kod[])byLine.SelectedByIdListItem).Single().satis_fatura_kalem_id);
            var history = Run<QrCodeActionsSelectByIdObjectsResponse, QrCodeActionsSelectByIdTransaction>(new QrCodeActionsSelectByIdObjectsRequest { QrKod = qr });
            // The code's history must gain an entry of type 2 that points at this invoice.
            Assert.Contains(history.QrActionList, h => h.islem_tipi == 2 && h.islem_id == saved.SatisFaturaId);

            // The sold code does not suit another sale, but suits its own.
            Func<int, List<ralsarel_tbl_qr_kod>> control = satisId => Run<SatisQrKodControlResponse, SatisQrKodControlTransaction>(new SatisQrKodControlRequest { SatisQrKodList = new List<ralsarel_tbl_qr_kod> { qr }, SatisId = satisId, CariId = hasta }).UygunOlmayanQrList;
            // With sale id 0 the already sold code is reported as unsuitable. With its own sale id
            // it passes the check.
            Assert.Equal(qr.qr_code_id, control(0).Single().qr_code_id);
            Assert.Empty(control(saved.SatisFaturaId));
            // A sold code is out of stock, so the selection returns no stock codes and lists the
            // code among the out-of-stock ones instead.
            var notInStock = Run<QrCodeSelectByListResponse, QrCodeSelectByListTransaction>(new QrCodeSelectByListRequest { QrList = new List<ralsarel_tbl_qr_kod_urun> { new ralsarel_tbl_qr_kod_urun { global_ticaret_numarasi = qr.global_ticaret_numarasi, seri_numarasi = qr.seri_numarasi } } });
            Assert.Empty(notInStock.Karekodlar);
            Assert.Single(notInStock.StoktaOlmayanKarekodlar);

            // Removing the code from the sale must put it back in stock with line id 0, after
            // which the check for a new sale accepts it again.
            Assert.True(Run<RemoveQRKodFromSellingResponse, RemoveQRKodFromSellingTransaction>(new RemoveQRKodFromSellingRequest { QRKodIdList = new List<int> { qr.qr_code_id } }).IsTransactionSuccess);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and stokta_mi and satis_fatura_kalem_id = 0", qr.qr_code_id));
            Assert.Empty(control(0));
        }

        [Fact]
        public void CodesAndCodelessProductsArePassivatedListedAndRestored()
        {
            // The codeless product gets no QR code and is passivated by its product id alone.
            int urun = NewProduct(4), karekodsuz = NewProduct(2);
            var qr = NewQr(urun);
            // One request passivates the coded entry and the codeless product together with reason
            // 3, and the listing below filters on that same reason.
            var passive = Run<QrCodePassiveUpdateResponse, QrCodePassiveUpdateTransaction>(new QrCodePassiveUpdateRequest
            {
                QRKodListe = new List<ralsarel_tbl_qr_kod> { qr }, KarekodsuzUrunler = new List<int> { karekodsuz }, aktif = false, DeaktivasyonNedeni = 3
            });
            Assert.True(passive.IsTransactionSuccess);
            // Passivation must clear both the active flag and the in-stock flag of the code.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and not aktif and not stokta_mi", qr.qr_code_id));

            // Listing from today with printed rows included returns both entries. The codeless
            // entry is found by product id because it has no QR id.
            var listed = Run<QrCodePassiveFilteredResponse, QrCodePassiveFilteredTransaction>(new QrCodePassiveFilteredRequest { pasif_tarih_baslangic = DateTime.Today, yazdirilanlariGoster = true, DeaktivasyonTipi = 3 });
            var kodlu = listed.QRKodListe.Single(p => p.qr_code_id == qr.qr_code_id);
            var kodsuz = listed.QRKodListe.Single(p => p.urun_id == karekodsuz);
            Assert.Equal(qr.seri_numarasi, kodlu.seri_numarasi);
            // kodlu.id is the passive record's id, not the QR id. Marking that record printed
            // hides it from a listing that does not ask for printed rows.
            Assert.True(Run<QrCodePassiveYazdirildiUpdateResponse, QrCodePassiveYazdirildiUpdateTransaction>(new QrCodePassiveYazdirildiUpdateRequest { IdList = new List<int> { kodlu.id }, Yazdirildi = true }).IsTransactionSuccess);
            var unprinted = Run<QrCodePassiveFilteredResponse, QrCodePassiveFilteredTransaction>(new QrCodePassiveFilteredRequest { pasif_tarih_baslangic = DateTime.Today, DeaktivasyonTipi = 3 });
            Assert.DoesNotContain(unprinted.QRKodListe, p => p.id == kodlu.id);

            // Deleting the passive record of a code must restore the code to active and in stock.
            Assert.True(Run<QrCodePassiveDeleteResponse, QrCodePassiveDeleteTransaction>(new QrCodePassiveDeleteRequest { qr_code_id = qr.qr_code_id }).IsTransactionSuccess);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and aktif and stokta_mi", qr.qr_code_id));
            // The codeless product's passive record is removed through the update with aktif true,
            // an empty code list and its record id in the delete list. Afterwards neither product
            // has a passive row.
            Assert.True(Run<QrCodePassiveUpdateResponse, QrCodePassiveUpdateTransaction>(new QrCodePassiveUpdateRequest { QRKodListe = new List<ralsarel_tbl_qr_kod>(), aktif = true, KarekodsuzDeleteList = new List<int> { kodsuz.id } }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_qr_kod_pasif where urun_id in (@p0, @p1)", urun, karekodsuz));
        }

        [Fact]
        public void PassivatedCodesAreReactivatedIntoTheStockAndTheInventory()
        {
            int urun = NewProduct(4);
            var qr = NewQr(urun);
            Assert.True(Run<QrCodePassiveUpdateResponse, QrCodePassiveUpdateTransaction>(new QrCodePassiveUpdateRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { qr }, aktif = false, DeaktivasyonNedeni = 3 }).IsTransactionSuccess);

            // Sending the same code through the same transaction with aktif true reactivates it.
            var aktif = Run<QrCodePassiveUpdateResponse, QrCodePassiveUpdateTransaction>(new QrCodePassiveUpdateRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { qr }, aktif = true });
            Assert.True(aktif.IsTransactionSuccess);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and aktif and stokta_mi", qr.qr_code_id));
            // The single reactivated code must write one inventory row of type 0 with quantity 1.
            Assert.Equal(1, Int("select urun_miktar from ralsarel_rpt_envanter_takip where urun_id = @p0 and islem_tipi = 0", urun));
        }

        [Fact]
        public void OnlyTheOwnCodesOfAProductWithConsignedCodesLeaveTheInventory()
        {
            int urun = NewProduct(4);
            var kendi = NewQr(urun);
            var emanet = NewQr(urun);
            // The consigned id is set only on the object in the request, not on the stored row, so
            // the transaction has to take it from the request.
            emanet.emanet_id = 1;
            Assert.True(Run<QrCodePassiveUpdateResponse, QrCodePassiveUpdateTransaction>(new QrCodePassiveUpdateRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { kendi, emanet }, aktif = false, DeaktivasyonNedeni = 3 }).IsTransactionSuccess);
            // Two codes are passivated, but the type 1 inventory row counts only 1, for the
            // product's own code.
            Assert.Equal(1, Int("select urun_miktar from ralsarel_rpt_envanter_takip where urun_id = @p0 and islem_tipi = 1", urun));
        }

        [Fact]
        public void DeactivationRecordsAreWrittenWithSuccess()
        {
            int urun = NewProduct(2), karekodsuz = NewProduct(2);
            var qr = NewQr(urun);
            // The deactivation insert is called once with only codes and once with only codeless
            // products, so each list must be accepted while the other is left null.
            Assert.True(Run<QrCodePassiveUpdateResponse, QrCodeDeaktivationInsertTransaction>(new QrCodePassiveUpdateRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { qr }, DeaktivasyonNedeni = 3 }).IsTransactionSuccess);
            Assert.True(Run<QrCodePassiveUpdateResponse, QrCodeDeaktivationInsertTransaction>(new QrCodePassiveUpdateRequest { KarekodsuzUrunler = new List<int> { karekodsuz }, DeaktivasyonNedeni = 3 }).IsTransactionSuccess);
            // Each call writes one passive row, which makes two across both products.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_qr_kod_pasif where urun_id in (@p0, @p1)", urun, karekodsuz));
        }

        [Fact]
        public void ManualExpiryCodesTakeTheirIdAsSerialAndAreDeleted()
        {
            int urun = NewProduct(2);
            // Both codes start without a serial. The insert must give each one its new id as its
            // serial, so the ids and the serials must both differ.
            var codes = new List<ralsarel_tbl_qr_kod> { Code(urun, null), Code(urun, null) };
            var added = Run<ManuelMiadInsertResponse, ManuelMiadQrCodeInsertTransaction>(new ManuelMiadInsertRequest { KarekodList = codes });
            Assert.True(added.IsTransactionSuccess);
            Assert.All(added.KarekodList, q => Assert.Equal(q.qr_code_id.ToString(), q.seri_numarasi));
            Assert.Equal(2, added.KarekodList.Select(q => q.qr_code_id).Distinct().Count());

            // The manual-expiry lookup must return both codes, each flagged as manual.
            var manual = Run<UrunGecerliManuelMiadGetirResponse, UrunGecerliManuelMiadGetirTransaction>(new UrunGecerliManuelMiadGetirRequest { UrunIdList = new List<int> { urun } });
            Assert.All(manual.QrKodList, q => Assert.True(q.manuel_karekod));
            Assert.Equal(2, manual.QrKodList.Count);

            // Deleting by id removes the rows outright, which leaves the product with no codes at
            // all.
            Assert.True(Run<ManuelMiadDeleteResponse, ManuelMiadDeleteTransaction>(new ManuelMiadDeleteRequest { KarekodIdList = added.KarekodList.Select(q => q.qr_code_id).ToList() }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_qr_kod where urun_id = @p0", urun));
        }

        [Fact]
        public void TheExpiryReportListsExpiredCodesPerProduct()
        {
            int urun = NewProduct(3);
            // One code expired ten days ago and the other expires in two years, so only the first
            // counts as expired.
            var expired = NewQr(urun, DateTime.Today.AddDays(-10));
            NewQr(urun, DateTime.Today.AddYears(2));
            var report = Run<MiadSorgulamaResponse, GetMiadReportDataTransaction>(new MiadSorgulamaRequest { UrunId = urun, MiadiDolan = true });
            Assert.Equal(expired.qr_code_id, report.MiadQrList.Single().qr_code_id);
            // The grid has one row for the product. With stock 3, two codes and one of them
            // expired, the expected figures are the expired code's date as the earliest expiry,
            // miktar 1, qr_adet 2 and qr_fark 1.
            var satir = report.MiadBilgiGridObject.Single();
            Assert.Equal(DateTime.Today.AddDays(-10), satir.erken_miad);
            Assert.Equal(1, satir.miktar);
            Assert.Equal(2, satir.qr_adet);
            Assert.Equal(1, satir.qr_fark);
        }
    }
}
