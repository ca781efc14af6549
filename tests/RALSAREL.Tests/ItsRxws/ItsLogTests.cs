/*
 * Exercises the ITS transactions through TransactionHelper.Execute, on rows seeded by StandIns and
 * TestSupport, and reads results back through other select transactions or direct SQL. Kaydet
 * writes a batch of notifications, one per tuple. Hatalilar runs a select transaction and returns
 * its rows as failed-notification view rows. The first test uses both to follow a serial from
 * failure, through a later success, to being set aside. Each test makes its own codes with
 * StandIns.Karekod and its own numbers with TestSupport.Unique.
 */
using RALSAREL.Business.Transactions.ITS;
using RALSAREL.Business.Transactions.ITS.ITSLog;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.ItsRxws
{
    /// <summary>
    /// What the ITS screens keep in the database: the notification log and its failed entries, a
    /// sale's notified state, ITS errors, the stock amnesty log and the QR code and invoice states.
    /// </summary>
    public class ItsLogTests
    {
        /// <summary>
        /// StandIns.Baslat runs before every test, since xUnit makes a new instance of the class
        /// for each fact.
        /// </summary>
        public ItsLogTests()
        {
            StandIns.Baslat();
        }

        /// <summary>
        /// Builds the request's parallel lists from the tuples, so entry i of every list describes
        /// the same code. The GLN, the prescription number ("RN" plus trNo), the sale id and the
        /// manual flag are the same on every row. Returns only whether the transaction succeeded.
        /// </summary>
        static bool Kaydet(int tip, string trNo, int satisId, params (ralsarel_tbl_qr_kod kod, bool basarili, string durum)[] satirlar)
        {
            return TransactionHelper.Execute<ITSBildirimListInsertTransaction>(new ITSBildirimListInsertRequest
            {
                barkodList = satirlar.Select(s => s.kod.global_ticaret_numarasi).ToList(),
                seriNoList = satirlar.Select(s => s.kod.seri_numarasi).ToList(),
                partiNoList = satirlar.Select(s => s.kod.parti_numarasi).ToList(),
                succeedList = satirlar.Select(s => s.basarili).ToList(),
                durumList = satirlar.Select(s => s.durum).ToList(),
                manuelBildirimList = satirlar.Select(s => false).ToList(),
                glnList = satirlar.Select(s => "8680380005550").ToList(),
                receteNoList = satirlar.Select(s => "RN" + trNo).ToList(),
                satisIdList = satirlar.Select(s => satisId).ToList(),
                bildirimTipi = tip,
                bildirimTarihi = DateTime.Now,
                bildirim_tr_no = trNo,
                eczaneKodu = StandIns.Gln,
                hastaTckn = "11111111110"
            }).IsTransactionSuccess;
        }

        /// <summary>
        /// Runs transaction T and asserts it succeeded. A null SelectedAllItem is treated as no
        /// rows, so callers can search the result without a null check.
        /// </summary>
        static ralsarel_view_its_bildirim_hatali[] Hatalilar<T>(RALSAREL.Common.BusinessMessages.BaseBusinessRequest istek) where T : RALSAREL.Business.Transactions.BaseBusinessTransaction
        {
            var cevap = TransactionHelper.Execute<T>(istek) as ObjectSelectAllResponse;
            Assert.True(cevap.IsTransactionSuccess);
            return (cevap.SelectedAllItem ?? new object[0]).Cast<ralsarel_view_its_bildirim_hatali>().ToArray();
        }

        [Fact]
        public void NotificationsAreLoggedFilteredAndTheFailedOnesListedUntilSetAside()
        {
            var basarili = StandIns.Karekod();
            var hatali = StandIns.Karekod();
            // A bare sale row, whose id ties the notifications to a sale.
            int satisId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_satis_fatura (islem_tipi) values (1) returning id"));
            string trNo = TestSupport.Unique("N");
            // One code is notified successfully with status 00000 and the other fails with 10224,
            // both under notification type 1.
            Assert.True(Kaydet(1, trNo, satisId, (basarili, true, "00000"), (hatali, false, "10224")));

            // Narrowed to type 1, the successful code's product and serial, and a window from
            // midnight to one minute ahead, the filter must return exactly that one row.
            var liste = (TransactionHelper.Execute<ITSBildirimSelectFilteredTransaction>(new ItsBildirimSelectFilteredRequest { StartDate = DateTime.Today, EndDate = DateTime.Now.AddMinutes(1), BildirimTipi = 1, UrunId = basarili.urun_id, SeriNumarasi = basarili.seri_numarasi })
                as ItsBildirimSelectFilteredResponse).ItsBildirimList;
            var satir = Assert.Single(liste);
            Assert.True(satir.succeed);
            Assert.Equal(basarili.qr_code_id, satir.qr_code_id);
            Assert.Equal(trNo, satir.bildirim_tr_no);

            // The lookup by sale id must return the successful notification's serial, not the
            // failed one's.
            var bildirim = (TransactionHelper.Execute<ITSBildirimNoSelectBySatisFaturaIdTransaction>(new ObjectSelectByIdRequest { id = satisId }) as ObjectSelectByIdResponse).SelectedByIdItem as ralsarel_tbl_its_bildirim;
            Assert.Equal(basarili.seri_numarasi, bildirim.seri_numarasi);

            Func<ralsarel_view_its_bildirim_hatali[], bool> listede = l => l.Any(h => h.seri_numarasi == hatali.seri_numarasi);
            var hataliSatir = Hatalilar<ITSHataliBildirimSelectTransaction>(new ObjectSelectAllRequest()).Single(h => h.seri_numarasi == hatali.seri_numarasi);
            Assert.Equal("10224", hataliSatir.status_code);
            // Besides its status code, the failed row carries the product name and the miad of the
            // code.
            Assert.Equal("ORNEKOL 500 MG 20 TABLET", hataliSatir.urun_adi);
            Assert.Equal(hatali.miad, hataliSatir.miad);
            // The filtered failed list depends on notification type: type 1 lists the serial and
            // type 7 does not.
            Assert.True(listede(Hatalilar<ITSHataliBildirimFilterSelectTransaction>(new ItsTumBildirimSelectFilteredRequest { bildirimTipi = 1, baslangicTarihi = DateTime.Today })));
            Assert.False(listede(Hatalilar<ITSHataliBildirimFilterSelectTransaction>(new ItsTumBildirimSelectFilteredRequest { bildirimTipi = 7, baslangicTarihi = DateTime.Today })));
            Assert.True(listede(Hatalilar<ITSHataliBildirimTekrarBildirListesiSelectTransaction>(new ObjectSelectAllRequest())));

            // A later successful notification takes the serial off the list to send again; setting it aside takes it off all lists.
            Assert.True(Kaydet(1, trNo + "B", satisId, (hatali, true, "00000")));
            Assert.False(listede(Hatalilar<ITSHataliBildirimTekrarBildirListesiSelectTransaction>(new ObjectSelectAllRequest())));
            // Setting aside takes barcode and serial lists paired by index.
            Assert.True(TransactionHelper.Execute<ITSHataliBildirimPasifYapTransaction>(new ITSBildirimPasifRequest { barkodList = new List<string> { hatali.global_ticaret_numarasi }, seriNoList = new List<string> { hatali.seri_numarasi } }).IsTransactionSuccess);
            Assert.False(listede(Hatalilar<ITSHataliBildirimSelectTransaction>(new ObjectSelectAllRequest())));
        }

        [Fact]
        public void ASalesNotifiedStateIsSetBesideItsStateNow()
        {
            string sira = TestSupport.Unique("");
            // Builds a 13-character GLN from 868038 and the last seven characters of sira; for
            // example, sira "…0012345" gives "8680380012345". Substring throws if sira is shorter
            // than seven characters.
            string gln = "868038" + sira.Substring(sira.Length - 7).PadLeft(7, '0');
            int kurumId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_cari_kurum (kurumkodu, kurumadi, glnno) values (@p0, 'ITS KURUM', @p1) returning id", "K" + sira, gln));
            int hastaId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_cari_hasta (tckn, adi, soyadi) values ('22222222220', 'ITS', 'HASTA') returning id"));
            // cari_id is set to the patient id as well.
            int satisId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_satis_fatura (islem_tipi, hasta_id, cari_id) values (4, @p0, @p0) returning id", hastaId));
            // The prescription links the sale, patient, institution and e-prescription number,
            // which are the yeni values expected below.
            TestSupport.Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, kurum_id, erecete_no) values (@p0, @p1, @p2, @p3)", satisId, hastaId, kurumId, "E" + sira);

            Func<bool, ItsDurumGetirResponse> getir = tckn => TransactionHelper.Execute<ITSDurumGetirTransaction>(new ItsDurumGetirRequest { SatisFaturaId = satisId, RequiredTckn = tckn }) as ItsDurumGetirResponse;
            // getir(true) asks with RequiredTckn set. Before any notification the old side is null
            // and the state counts as unmodified.
            var durum = getir(true).ItsDurumBilgi;
            Assert.Equal(new[] { gln, "K" + sira, "E" + sira, "22222222220" }, new[] { durum.yeni_gln, durum.yeni_kurum_kodu, durum.yeni_recete_no, durum.yeni_hasta_tckn });
            Assert.Null(durum.eski_gln);
            Assert.False(durum.IsModified());

            var kod = StandIns.Karekod();
            // A successful notification for this sale, carrying an all-zero GLN, an empty
            // prescription number and a different patient number. These become the eski values.
            TransactionHelper.Execute<ITSBildirimListInsertTransaction>(new ITSBildirimListInsertRequest
            {
                barkodList = new List<string> { kod.global_ticaret_numarasi }, seriNoList = new List<string> { kod.seri_numarasi }, partiNoList = new List<string> { kod.parti_numarasi },
                succeedList = new List<bool> { true }, durumList = new List<string> { "00000" }, glnList = new List<string> { "0000000000000" }, receteNoList = new List<string> { "" },
                satisIdList = new List<int> { satisId }, manuelBildirimList = new List<bool> { false }, bildirimTipi = 1, bildirimTarihi = DateTime.Now, bildirim_tr_no = sira, hastaTckn = "11111111110"
            });
            // Asked without RequiredTckn, yeni_hasta_tckn comes back empty, and since the notified
            // values differ from the sale's, IsModified is true.
            durum = getir(false).ItsDurumBilgi;
            Assert.Equal("0000000000000", durum.eski_gln);
            Assert.Equal("11111111110", durum.eski_hasta_tckn);
            Assert.Equal("", durum.yeni_hasta_tckn);
            Assert.True(durum.IsModified());

            // A sale id with no row must make the transaction fail.
            Assert.False(TransactionHelper.Execute<ITSDurumGetirTransaction>(new ItsDurumGetirRequest { SatisFaturaId = int.MaxValue }).IsTransactionSuccess);
        }

        [Fact]
        public void AnItsErrorIsKeptOncePerCodeAndOperationAndTheAmnestyLogIsListed()
        {
            var kod = StandIns.Karekod();
            // Each call inserts an error for the same code with islem_tipi 3, changing only
            // hata_kodu, and returns the id from the insert response.
            Func<string, int> hataEkle = hataKodu => ((TransactionHelper.Execute<ITSHataInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_qr_kod_its_hata { islem_tipi = 3, islem_tarihi = DateTime.Now, hata_kodu = hataKodu, hata_tipi = 1, qr_kod_id = kod.qr_code_id, notification_id = "7" } })
                as ObjectInsertResponse).InsertedItem as ralsarel_tbl_qr_kod_its_hata).id;
            int id = hataEkle("10223");
            Assert.True(id > 0);
            // The second insert returns the first row's id, and its code replaces the stored one,
            // so only one row is kept per code and operation.
            Assert.Equal(id, hataEkle("10209"));
            Assert.Equal("10209", TestSupport.Scalar("select hata_kodu from ralsarel_tbl_qr_kod_its_hata where id = @p0", id));

            // The update changes the code and hata_tipi on that id. The filtered list pairs each
            // error with its QR code row.
            Assert.True(TransactionHelper.Execute<ITSHataUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_qr_kod_its_hata { id = id, islem_tipi = 3, islem_tarihi = DateTime.Now, hata_kodu = "99999", hata_tipi = 2, qr_kod_id = kod.qr_code_id } }).IsTransactionSuccess);
            var hatalar = (TransactionHelper.Execute<ITSHataSelectFilteredTransaction>(new ITSHataSelectRequest { StartDate = DateTime.Today, EndDate = DateTime.Now.AddMinutes(1) }) as ITSHataSelectResponse).LogList;
            var hata = hatalar.Single(h => h.itsHata.id == id);
            Assert.Equal("99999", hata.itsHata.hata_kodu);
            Assert.Equal(kod.seri_numarasi, hata.qrKod.seri_numarasi);
            Assert.Contains((TransactionHelper.Execute<ITSHataSelectAllTransaction>(new ObjectSelectAllRequest()) as ITSHataSelectResponse).LogList, h => h.itsHata.id == id);

            // A stock amnesty entry for the same code, with bildirim_tipi 7.
            Assert.True(TransactionHelper.Execute<ITSStokAffiInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_stok_affi_log { islem_tarihi = DateTime.Now, global_ticaret_numarasi = kod.global_ticaret_numarasi, miad = kod.miad, parti_numarasi = kod.parti_numarasi, seri_numarasi = kod.seri_numarasi, bildirim_tipi = 7 } }).IsTransactionSuccess);
            var af = (TransactionHelper.Execute<ITSStokAffiSelectAllTransaction>(new ITSStokAffiLogSelectFilteredRequest { StartDate = DateTime.Today, EndDate = DateTime.Now.AddMinutes(1) }) as ITSStokAffiLogSelectFilteredResponse).StokAffiLog
                .Single(l => l.seri_numarasi == kod.seri_numarasi);
            // The listed entry carries the code's urun_id and product name even though neither was
            // written with it, and it shows bildirim_tipi 7 as IslemTipi "Deaktivasyon".
            Assert.Equal(kod.urun_id, af.UrunId);
            Assert.Equal("ORNEKOL 500 MG 20 TABLET", af.UrunAdi);
            Assert.Equal("Deaktivasyon", af.IslemTipi);
        }

        [Fact]
        public void QrCodeStatesAndAnInvoicesPurchaseNoticeAreStored()
        {
            var birinci = StandIns.Karekod();
            var ikinci = StandIns.Karekod();
            birinci.karekod_durum = 60014;
            ikinci.karekod_durum = 10201;
            // The codes are passed in the reverse of their creation order, and each must still get
            // its own state, read back by column.
            Assert.True(TransactionHelper.Execute<UpdateQRKodDurumTransaction>(new UpdateQRKodDurumRequest { QRKodListe = new List<ralsarel_tbl_qr_kod> { ikinci, birinci } }).IsTransactionSuccess);
            Assert.Equal(60014, StandIns.Kolon<int>(birinci, "karekod_durum"));
            Assert.Equal(10201, StandIns.Kolon<int>(ikinci, "karekod_durum"));
            // An empty list must make the transaction fail.
            Assert.False(TransactionHelper.Execute<UpdateQRKodDurumTransaction>(new UpdateQRKodDurumRequest { QRKodListe = new List<ralsarel_tbl_qr_kod>() }).IsTransactionSuccess);

            // fatura1 starts without alim_bildirimi_yapilmis set, and fatura2 starts with it true.
            int fatura1 = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_fatura (fatura_no) values (@p0) returning fatura_id", TestSupport.Unique("F")));
            int fatura2 = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_fatura (fatura_no, alim_bildirimi_yapilmis) values (@p0, true) returning fatura_id", TestSupport.Unique("F")));
            // FaturaIdList and FaturaDurumList pair by index, so fatura1 becomes true and fatura2
            // false, swapping their states.
            Assert.True(TransactionHelper.Execute<FaturaITSAlimBildirimDurumAyarlaTransaction>(new FaturaITSAlimBildirimAyarlaRequest { FaturaIdList = new List<int> { fatura1, fatura2 }, FaturaDurumList = new List<bool> { true, false } }).IsTransactionSuccess);
            // Scalar returns object, so the expected values are given as an object array.
            Assert.Equal(new object[] { true, false }, new[] { fatura1, fatura2 }.Select(f => TestSupport.Scalar("select alim_bildirimi_yapilmis from ralsarel_tbl_fatura where fatura_id = @p0", f)));
        }
    }
}
