/*
 * Runs the Medula business transactions against a real database through TransactionHelper.Execute,
 * seeding rows under numbers made by Unique. Most tests write through one transaction and read
 * back through another, so each test covers an insert or update paired with a select. SatisEkle
 * seeds a full stored prescription sale, which later tests query, edit or reprice. Several tests
 * pass hand-built rx objects into the conversion to a sale request. One test adds a report code to
 * a shared static list and removes it in finally.
 */
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using RALSAREL.Entegration.Medula.Parser.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.MedulaJobs
{
    /// <summary>
    /// The Medula business transactions on the database, as the Medula screens call them.
    /// </summary>
    public class MedulaDatabaseTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the database connection is set up before
        /// every test.
        /// </summary>
        public MedulaDatabaseTests()
        {
            TestSupport.ConnectDatabase();
        }

        /// <summary>
        /// A prescription stored as a sale: patient, product, invoice, prescription and one line.
        /// </summary>
        static int SatisEkle(string receteNo, string barkod)
        {
            // The TCKN is "3" plus the last ten characters of receteNo, eleven characters in all,
            // so receteNo needs at least ten characters or Substring throws. The surname is the
            // prescription number itself. The debt balance of 15 is what the list test expects as
            // borc_bakiye.
            int hastaId = Convert.ToInt32(Scalar("insert into ralsarel_tbl_cari_hasta (tckn, adi, soyadi, borc_bakiye) values (@p0, 'MJ', @p1, 15) returning id", "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0'), receteNo));
            // The product name "MJ URUN " plus the barcode is what the summary line test reads
            // back.
            int urunId = Convert.ToInt32(Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, atc) values (@p0, @p1, 'N02BE01') returning urun_id", barkod, "MJ URUN " + barkod));
            // The one @p0 fills both cari_id and hasta_id with the patient id, and the sale is
            // flagged as prescribed and Medula.
            int faturaId = Convert.ToInt32(Scalar("insert into ralsarel_tbl_satis_fatura (islem_tipi, cari_id, hasta_id, receteli, medulali) values (4, @p0, @p0, true, true) returning id", hastaId));
            // islem_no carries the number the transactions look up, and erecete_no carries an
            // "E"-prefixed copy. The "A Grubu" type and the process date are what the list, date
            // filter and invoice type tests rely on.
            Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, islem_no, erecete_no, medula_fatura_tipi, recete_tarihi, ilac_alim_tarihi, islem_tarihi) values (@p0, @p1, @p2, @p3, 'A Grubu', '2024-03-12', '2024-03-13', '2024-03-13')",
                faturaId, hastaId, receteNo, "E" + receteNo);
            // One line with one box written and given, dose 2 and dose amount 1.5, which the line
            // test reads back.
            Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, yazilan_adet, verilen_adet, doz, doz_miktar) values (@p0, @p1, 1, 1, 2, 1.5)", faturaId, urunId);
            // The invoice id is returned because the line, summary, invoice type and edit tests
            // query by it.
            return faturaId;
        }

        [Fact]
        public void APrescriptionThatCouldNotBeTakenIsKeptUpdatedAndDeleted()
        {
            string receteNo = Unique("MJN");
            // A failed transfer record for user 7 with a retry count of 1.
            TransactionHelper.Execute<MedulaAktarilayanReceteInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_medula_aktarilamayan_recete { user_id = 7, recete_no = receteNo, tekrar_sayisi = 1, aktarim_deneme_tarihi = DateTime.Now } });

            // Reads the records by prescription number. It is called again after each step to see
            // the current row.
            Func<List<ralsarel_tbl_medula_aktarilamayan_recete>> oku = () => (TransactionHelper.Execute<MedulaAktarilayanReceteSelectByReceteNumarasiTransaction>(
                new MedulaAktarilmayanReceteSelectByUserIdRequest { ReceteNo = receteNo }) as MedulaAktarilmayanReceteSelectByUserIdResponse).ReceteList;
            var kayit = Assert.Single(oku());
            Assert.Equal(1, kayit.tekrar_sayisi);
            // The same row must also appear when selecting by user id 7.
            Assert.Contains((TransactionHelper.Execute<MedulaAktarilayanReceteSelectByUserIdTransaction>(new MedulaAktarilmayanReceteSelectByUserIdRequest { UserId = 7 }) as MedulaAktarilmayanReceteSelectByUserIdResponse).ReceteList, r => r.recete_no == receteNo);

            // The read-back row is changed and passed to the update, which is expected to change
            // the count without adding a row.
            kayit.tekrar_sayisi = 2;
            TransactionHelper.Execute<MedulaAktarilayanReceteUpdeteTransaction>(new ObjectUpdateRequest { UpdateItem = kayit });
            Assert.Equal(2, Assert.Single(oku()).tekrar_sayisi);

            // The same number again updates its row instead of adding one.
            TransactionHelper.Execute<MedulaAktarilayanReceteInsertUpdateTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_medula_aktarilamayan_recete { user_id = 7, recete_no = receteNo, tekrar_sayisi = 3, aktarim_deneme_tarihi = DateTime.Now } });
            Assert.Equal(3, Assert.Single(oku()).tekrar_sayisi);

            // Deleting needs only the prescription number on the item, and afterwards the read
            // returns an empty list.
            TransactionHelper.Execute<MedulaAktarilamayanReceteDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = new ralsarel_tbl_medula_aktarilamayan_recete { recete_no = receteNo } });
            Assert.Empty(oku());
        }

        [Fact]
        public void APrescriptionsNoteAndApprovalAreSavedListedAndCancelled()
        {
            string receteNo = Unique("MJT");
            // recete_id 5 is just a stored value; the note is found later by its unique
            // prescription number.
            TransactionHelper.Execute<MedulaReceteNotuInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_medula_recete_notu { recete_id = 5, recete_no = receteNo, recete_notu = "ilk not", atanan_kullanici = "admin", islem_tarihi = DateTime.Now } });
            var notlar = (TransactionHelper.Execute<MedulaReceteNotListSelectByReceteNoTransaction>(new MedulaReceteNotSelectByReceteNoRequest { ReceteNo = receteNo }) as MedulaReceteNotListSelectByReceteNoResponse).ReceteNotListesi;
            Assert.Equal("ilk not", Assert.Single(notlar).recete_notu);

            // The listed note is edited and passed to insert-or-update. The id check below shows
            // that the same row is expected to change.
            var not = notlar[0];
            not.recete_notu = "kontrol edildi";
            not.kontrol_edildi = true;
            Assert.True(TransactionHelper.Execute<MedulaReceteNotuInsertUpdateTransaction>(new ObjectInsertRequest { InsertItem = not }).IsTransactionSuccess);
            var tek = (TransactionHelper.Execute<MedulaReceteNotSelectByReceteNoTransaction>(new MedulaReceteNotSelectByReceteNoRequest { ReceteNo = receteNo }) as MedulaReceteNotSelectByReceteNoResponse).ReceteNotu;
            Assert.Equal(not.id, tek.id);
            Assert.True(tek.kontrol_edildi);

            // Takes the lowest user id, or 0 when the users table is empty, to record who
            // approved.
            int kullaniciId = Convert.ToInt32(Scalar("select coalesce(min(id), 0) from ralsarel_tbl_kullanicilar"));
            TransactionHelper.Execute<MedulaReceteOnayInsertTransaction>(new MedulaReceteOnayInsertRequest { ReceteId = 5, ReceteNo = receteNo, KullaniciId = kullaniciId, IslemTarihi = DateTime.Now });
            // Reads the combined note and approval. It is called again after the cancel to see the
            // approval flag drop.
            Func<ReceteNotOnay> notOnay = () => (TransactionHelper.Execute<MedulaReceteNotOnaySelectByReceteNoTransaction>(new MedulaReceteNotSelectByReceteNoRequest { ReceteNo = receteNo }) as MedulaReceteNotOnaySelectByReceteNoResponse).receteNotOnayBilgisi;
            Assert.Equal("kontrol edildi", notOnay().recete_notu);
            Assert.True(notOnay().recete_onayi);

            var onay = Assert.Single((TransactionHelper.Execute<MedulaReceteOnayListesiSelectByReceteNoTransaction>(new MedulaReceteReceteNoRequest { ReceteNo = receteNo }) as MedulaReceteKontroluListSelectByReceteNoResponse).MedulaReceteOnayListesi);
            Assert.Equal(kullaniciId, onay.kullanici_id);
            // Cancelling takes the approval ids and the cancelling user. After it, the combined
            // read is expected to report no approval.
            TransactionHelper.Execute<MedulaReceteOnayIptalTarihiUpdateTransaction>(new MedulaReceteOnayIptalInsertRequest { IdList = new List<int> { onay.id }, OnayiIptalEdenKullaniciId = kullaniciId });
            Assert.False(notOnay().recete_onayi);
        }

        [Fact]
        public void AReportNoteIsAddedThenUpdatedUnderItsId()
        {
            string raporNo = Unique("R");
            var not = new ralsarel_tbl_medula_rapor_notu { recete_no = "MJ-RN", rapor_no = raporNo, rapor_notu = "doz raporu", rapor_not_tipi = 2 };
            // Insert-or-update writes the new id back onto the passed object, so the second call
            // below updates that row instead of adding one.
            TransactionHelper.Execute<MedulaRaporNotuInsertUpdateTransaction>(new ObjectInsertRequest { InsertItem = not });
            Assert.NotEqual(0, not.id);

            not.rapor_notu = "doz raporu yenilendi";
            TransactionHelper.Execute<MedulaRaporNotuInsertUpdateTransaction>(new ObjectInsertRequest { InsertItem = not });
            // The lookup takes a list of report numbers, and only one note exists for this number.
            var notlar = (TransactionHelper.Execute<MedulaRaporNotSelectByRaporNoTransaction>(new MedulaRaporNotSelectByRaporNoRequest { RaporNoList = new List<string> { raporNo } }) as MedulaRaporNotSelectByRaporNoResponse).RaporNotu;
            Assert.Equal("doz raporu yenilendi", Assert.Single(notlar).rapor_notu);
        }

        [Fact]
        public void QrCodesReadForAPrescriptionAreKeptListedAndDeleted()
        {
            string receteNo = Unique("MJQ");
            // Two codes for the same product, lot and expiry that differ only in serial and
            // prescription number.
            TransactionHelper.Execute<MedulaQrInsertTransaction>(new MedulaQRInsertRequest
            {
                MedulaQrList = new List<ralsarel_tbl_medula_qr>
                {
                    new ralsarel_tbl_medula_qr { global_ticaret_numarasi = "08699546090117", seri_numarasi = "S1", parti_numarasi = "P1", miad = new DateTime(2026, 6, 30), recete_no = receteNo },
                    // Without a prescription number a code is not kept.
                    new ralsarel_tbl_medula_qr { global_ticaret_numarasi = "08699546090117", seri_numarasi = "S2", parti_numarasi = "P1", miad = new DateTime(2026, 6, 30), recete_no = "" }
                }
            });

            // Only the code stored with this prescription number is found by it.
            var kod = Assert.Single((TransactionHelper.Execute<MedulaQrSelectTransaction>(new MedulaQRSelectRequest { ReceteNo = receteNo }) as MedulaQRSelectResponse).MedulaQrList);
            Assert.Equal("S1", kod.seri_numarasi);
            Assert.Contains((TransactionHelper.Execute<MedulaQrSelectAllTransaction>(new ObjectSelectAllRequest()) as ObjectSelectAllResponse).SelectedAllItem.Cast<ralsarel_tbl_medula_qr>(), q => q.id == kod.id);

            // Deletion is by id alone.
            TransactionHelper.Execute<MedulaQrDeleteTransaction>(new ObjectDeleteRequest { id = kod.id });
            // With no codes left, the list comes back null rather than empty.
            Assert.Null((TransactionHelper.Execute<MedulaQrSelectTransaction>(new MedulaQRSelectRequest { ReceteNo = receteNo }) as MedulaQRSelectResponse).MedulaQrList);
        }

        [Fact]
        public void ADeletedPrescriptionWaitsUntilItIsMarkedDone()
        {
            string receteNo = Unique("MJS");
            // For deleted prescriptions, islem_no holds the prescription number.
            TransactionHelper.Execute<MedulaSilinenReceteInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_medula_silinen_recete { user_id = 3, islem_no = receteNo, silme_deneme_tarihi = DateTime.Now } });

            // Looks up the waiting record by number, and gives null once it is gone.
            Func<object> bul = () => (TransactionHelper.Execute<MedulaSilinenReceteSelectByReceteNoTransaction>(new SatisFaturaIdSelectByIslemNoRequest { ReceteNo = receteNo }) as ObjectSelectByIdResponse).SelectedByIdItem;
            Assert.Equal(receteNo, (bul() as ralsarel_tbl_medula_silinen_recete).islem_no);
            Assert.Contains((TransactionHelper.Execute<MedulaSilinemeyenReceteSelectAllTransaction>(new ObjectSelectAllRequest()) as ObjectSelectAllResponse).SelectedAllItem.Cast<ralsarel_tbl_medula_silinen_recete>(), s => s.islem_no == receteNo);

            // The helper is expected to report true and remove the waiting record.
            Assert.True(RalsarelMedulaHelper.CheckAndDeletedReceipt(receteNo));
            Assert.Null(bul());
        }

        [Fact]
        public void AStoredPrescriptionIsFoundByItsNumberWithItsState()
        {
            string receteNo = Unique("MJK");
            SatisEkle(receteNo, Unique("86"));

            // Takes one stored number and one never-stored number. The warnings are expected in
            // the order of the list, and the stored one is expected to be flagged as an
            // e-prescription.
            var uyarilar = (TransactionHelper.Execute<GetFaturaUyariTransaction>(new MedulaFaturaUyariRequest { ReceteNoList = new List<string> { receteNo, "YOK" + receteNo } }) as MedulaFaturaUyariResponse).RenkUyariList;
            Assert.Equal(new[] { "Reçete Kayıtlı!", "Reçete Kayıtlı Değil!" }, uyarilar.Select(u => u.Uyari));
            Assert.True(uyarilar[0].ERecete);

            // The transfer check is expected to be true only for a number with a stored sale.
            Func<string, bool> aktarildi = no => (TransactionHelper.Execute<MedulaReceteAktarimKontrolTransaction>(new MedulaReceteAktarimKontrolRequest { ReceteNo = no }) as MedulaReceteAktarimKontrolResponse).Result;
            Assert.True(aktarildi(receteNo));
            Assert.False(aktarildi("YOK" + receteNo));

            // The serial number is written and read back by prescription number.
            TransactionHelper.Execute<ReceteSeriNoUpdateTransaction>(new ReceteSeriNoRequest { ReceteNo = receteNo, SeriNo = "SR-7" });
            Assert.Equal("SR-7", (TransactionHelper.Execute<ReceteSeriNoSelectTransaction>(new ReceteSeriNoSelectRequest { ReceteNo = receteNo }) as ReceteSeriNoSelectResponse).SeriNo);

            TransactionHelper.Execute<MedulaReceteKontrolEdildiUpdateTransaction>(new MedulaReceteKontrolEdildiRequest { ReceteNo = receteNo, KontrolEdildi = true });
            // fatura_turu is expected from the seeded invoice type and borc_bakiye from the seeded
            // patient's balance of 15.
            var liste = (TransactionHelper.Execute<GetMedulaReceteListeTransaction>(new MedulaReceteListeRequest { ReceteNoList = new List<string> { receteNo } }) as MedulaReceteListeResponse).ResultList;
            var kontrol = Assert.Single(liste);
            Assert.True(kontrol.kontrol_edildi);
            Assert.Equal("A Grubu", kontrol.fatura_turu);
            Assert.Equal(15m, kontrol.borc_bakiye);

            // Start and end are the same day, the seeded process date, and the invoice type filter
            // is added. Other sales of that day may also appear, so the check is Contains.
            var tarihle = (TransactionHelper.Execute<GetMedulaReceteListeTransaction>(new MedulaReceteListeRequest { SatisBaslangicTarihi = new DateTime(2024, 3, 13), SatisBitisTarihi = new DateTime(2024, 3, 13), FaturaTuru = "A Grubu" }) as MedulaReceteListeResponse).ResultList;
            Assert.Contains(tarihle, r => r.recete_no == receteNo);
        }

        [Fact]
        public void AStoredPrescriptionsLinesAndSummaryAreRead()
        {
            string receteNo = Unique("MJL");
            string barkod = Unique("86");
            int faturaId = SatisEkle(receteNo, barkod);

            // Lines are read by invoice id, not by prescription number.
            var kalem = Assert.Single((TransactionHelper.Execute<GetMedulaReceteKalemlerTransaction>(new ObjectSelectByIdRequest { id = faturaId }) as ObjectSelectAllResponse).SelectedAllItem.Cast<ralsarel_view_medula_recete_kalem>());
            Assert.Equal(barkod, kalem.urun_barkod);
            Assert.Equal(2, kalem.doz);
            Assert.Equal(1.5m, kalem.doz_miktar);

            // The summary is expected to give the invoice id and the name "MJ" plus the surname,
            // which SatisEkle set to the number.
            var ozet = (TransactionHelper.Execute<MedulaReceteOzetSelectTransaction>(new MedulaReceteOzetSelectRequest { ReceteNo = receteNo }) as MedulaReceteOzetSelectResponse).ReceteOzet;
            Assert.Equal(faturaId, ozet.fatura_id);
            Assert.Equal("MJ " + receteNo, ozet.hasta_adi_soyadi);
            // The summary lines take the invoice id as a string.
            var ozetKalem = Assert.Single((TransactionHelper.Execute<MedulaReceteOzetKalemSelectTransaction>(new MedulaReceteOzetKalemSelectRequest { FaturaId = faturaId.ToString() }) as MedulaReceteOzetKalemSelectResponse).ReceteKalemList);
            Assert.Equal("MJ URUN " + barkod, ozetKalem.urun_adi);
        }

        [Fact]
        public void APrescriptionsInvoiceTypeIsChangedByItsExactNumber()
        {
            string receteNo = Unique("MJF");
            int faturaId = SatisEkle(receteNo, Unique("86"));
            // Another prescription whose number holds this one's.
            int digerId = SatisEkle(receteNo + "1", Unique("86"));

            // Only islem_no and the new type are filled in. The update must match the exact
            // number, so the second sale, whose number starts with this one, keeps "A Grubu".
            var satis = new SatisFaturaInsertRequest { SatisRecete = new ralsarel_tbl_satis_recete { islem_no = receteNo, medula_fatura_tipi = "B Grubu" } };
            Assert.True(TransactionHelper.Execute<MedulaReceteFaturaTuruQrUpdateTransaction>(new MedulaReceteFaturaTuruQrUpdateRequest { SatisItem = satis }).IsTransactionSuccess);
            Assert.Equal("B Grubu", Scalar("select medula_fatura_tipi from ralsarel_tbl_satis_recete where fatura_id = @p0", faturaId));
            Assert.Equal("A Grubu", Scalar("select medula_fatura_tipi from ralsarel_tbl_satis_recete where fatura_id = @p0", digerId));
        }

        [Fact]
        public void AnEditedSaleTakesTheQrCodeOfItsSerialAndNotOneHoldingIt()
        {
            string receteNo = Unique("MJD"), barkod = Unique("86");
            int faturaId = SatisEkle(receteNo, barkod);
            // Int reads the product id of the seeded barcode.
            int urunId = Int("select urun_id from ralsarel_tbl_mustahzar_temel where urun_barkod = @p0", barkod);
            // Two codes for the same product and expiry.
            var qr = InsertQr(urunId, new DateTime(2026, 6, 30));
            var benzer = InsertQr(urunId, new DateTime(2026, 6, 30));
            // Gives the second code a serial that contains the first code's serial. A partial
            // match would therefore find both, but the edit must still pick the exact one.
            Scalar("update ralsarel_tbl_qr_kod set seri_numarasi = @p0 where qr_code_id = @p1", "X" + qr.seri_numarasi + "1", benzer.qr_code_id);

            // Only the ids, dates and invoice type are set on the edited prescription.
            var recete = new ralsarel_tbl_satis_recete
            {
                id = Int("select id from ralsarel_tbl_satis_recete where fatura_id = @p0", faturaId), fatura_id = faturaId,
                islem_tarihi = new DateTime(2024, 3, 13), recete_tarihi = new DateTime(2024, 3, 12), medula_fatura_tipi = "A Grubu"
            };
            Assert.True(TransactionHelper.Execute<MedulaSatisDuzenleTransaction>(new MedulaSatisDuzenlemeRequest
            {
                DuzenlenmisKarekodListesi = new List<ralsarel_tbl_qr_kod> { qr }, GuncelSatisRecete = recete, ForceExecute = true
            }).IsTransactionSuccess);
            // The edited sale's line is expected to link to the first code.
            Assert.Equal(qr.qr_code_id, Int("select q.qr_code_id from ralsarel_tbl_qr_kod q join ralsarel_tbl_satis_fatura_kalem k on k.id = q.satis_fatura_kalem_id where k.satis_fatura_id = @p0", faturaId));
            // The similar code must still be in stock after the edit.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_qr_kod where qr_code_id = @p0 and stokta_mi", benzer.qr_code_id));
        }

        [Fact]
        public void ASyringeIsCountedForABoxWhoseSizeIsWrittenApartFromItsUnit()
        {
            string barkod = Unique("86");
            // The product has only a box text, which writes the count and volume apart from the
            // unit.
            Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, kutu) values (@p0, 'MJ ENJEKTABL', '5x10 ml ampul')", barkod);

            // Two boxes of the product are checked.
            var response = TransactionHelper.Execute<CheckMedulaEnjektorTransaction>(new MedulaEnjektorKontrolRequest { IlacBilgi = new List<EnjecktorIlacBilgi> { new EnjecktorIlacBilgi { Barkod = barkod, Adet = 2 } } }) as MedulaEnjektorKontrolResponse;
            Assert.True(response.IsTransactionSuccess);
            var enjektor = Assert.Single(response.EnjektorBilgi);
            // One extra line with this fixed barcode is expected, with a count of 10 for the two
            // boxes.
            Assert.Equal("4000000000000", enjektor.Barkod);
            Assert.Equal(10, enjektor.Adet);
        }

        [Fact]
        public void TwoProductsOfOneEquivalenceGroupGetTheSameMostProfitableEquivalent()
        {
            string esgrup = Unique("ESG");
            // Each product gets its public price as its pharmacy price too, a stock of 3 and a
            // profit-bearing unit cost of 20. Each one joins the single equivalence group.
            Func<decimal, int> urun = kamu =>
            {
                int id = Convert.ToInt32(Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, kamu_fiyat, eczane_fiyat, stok_miktari, karliliga_tabi_birim_maliyet) values (@p0, 'MJ ESDEGER', @p1, @p1, 3, 20) returning urun_id", Unique("86"), kamu));
                Scalar("insert into ralsarel_tbl_mustahzar_esgrup (urun_id, tarih, esgrup) values (@p0, '2024-01-01', @p1)", id, esgrup);
                return id;
            };
            // Public prices of 30, 40 and 60 against a cost of 20 give profits of 10, 20 and 40.
            int a = urun(30m), b = urun(40m), c = urun(60m);
            // Only a and b get QR codes, with different expiry dates; c gets none.
            InsertQr(a, new DateTime(2026, 6, 30));
            InsertQr(b, new DateTime(2026, 9, 30));

            // Asks for equivalents of a and b only, so one result is expected for each.
            var response = TransactionHelper.Execute<MedulaUrunYakinMiadEsdegerSelectTransaction>(new MedulaUrunYakinMiadEsdegerSelectRequest { UrunIdList = new List<int> { a, b } }) as MedulaUrunYakinMiadEsdegerSelectResponse;
            Assert.True(response.IsTransactionSuccess);
            Assert.Equal(new[] { a, b }, response.ResultList.Select(r => r.UrunId).OrderBy(x => x));
            // Both results are expected to name c, the highest public price in the group, with a
            // profit of 60 − 20 = 40.
            Assert.All(response.ResultList, r => Assert.Equal(c, r.EnKarliEsdegerId));
            Assert.All(response.ResultList, r => Assert.Equal(40m, r.EnKarliEsdegerKarTutari));
        }

        [Fact]
        public void AMedicalSupplyWithoutABarcodeLeavesTheSharesOfTheOthersInPlace()
        {
            string receteNo = Unique("MJM");
            string barkod = Unique("86");
            // A catalogue product priced 100 as both pharmacy and public price.
            int urunId = Convert.ToInt32(Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, eczane_fiyat, kamu_fiyat) values (@p0, 'MJ MEDIKAL', 100, 100) returning urun_id", barkod));
            // The total 117 is 100 + 17 over both items, and the patient share of 12 is 10 + 2.
            var recete = new rx
            {
                NvList = new List<NameValue>
                {
                    new NameValue("ReceteSahibiTC", "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0')), new NameValue("ReceteSahibiAdi", "MJ"),
                    new NameValue("ReceteSahibiSoyAdi", receteNo), new NameValue("TeslimAlanTC", "Kendisi"), new NameValue("ReceteNo", receteNo), new NameValue("ToplamTutar", "117"), new NameValue("IlKatPayiTutari", "12")
                },
                PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("KdvOrani", "10"), new NameValue("OdenecekTutar", "105") } } }
            };
            var urunler = new List<TibbiMalzemeUrun>
            {
                new TibbiMalzemeUrun { UrunAdi = "MJ BARKODSUZ", UrunBarkod = "", BirimFiyat = 12, UrunAdet = 1, ToplamFiyat = 17, FiyatFarki = 5, KatilimPayi = 2 },
                new TibbiMalzemeUrun { UrunId = urunId, UrunAdi = "MJ MEDIKAL", UrunBarkod = barkod, BirimFiyat = 100, UrunAdet = 1, ToplamFiyat = 100, KatilimPayi = 10 }
            };

            var fatura = RalsarelMedulaHelper.ConvertRxToMedikalMedulaFaturaResponse(recete, urunler);
            Assert.True(fatura.IsTransactionSuccess);
            // Only the barcoded item is expected to become a line. Its 100 splits into the
            // patient's 10 and the institution's 90, and none of the barcodeless item's price
            // difference of 5 is moved onto it.
            var kalem = Assert.Single(fatura.SatisRequest.SatisKalemler).SatisKalemBilgi;
            Assert.Equal(0m, kalem.toplam_fark);
            Assert.Equal(10m, kalem.hasta_payi_tutar);
            Assert.Equal(90m, kalem.kurum_payi_tutar);
        }

        [Fact]
        public void TheUsageOfADrugIsFilledAfterAPackWhoseBarcodeIsNotInTheCatalogue()
        {
            string barkod = Unique("86");
            int urunId = Convert.ToInt32(Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi) values (@p0, 'MJ ETIKET') returning urun_id", barkod));
            // The first pack's barcode is fresh and not in the catalogue, while the second matches
            // the product.
            var recete = new rx
            {
                PackList = new List<resPack>
                {
                    new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", Unique("99")), new NameValue("doz0", "1") } },
                    new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", barkod), new NameValue("doz0", "3"), new NameValue("periyot0", "2") } }
                }
            };
            // The sale line knows only the product id, so the fill must match it to the second
            // pack by barcode.
            var kalem = new ralsarel_tbl_satis_fatura_kalem { urun_id = urunId };
            var istek = new SatisFaturaInsertRequest { SatisKalemler = new List<RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler> { new RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler { SatisKalemBilgi = kalem } } };

            // Fills the line in place. doz is expected from doz0 and periyot_birim from periyot0
            // of the matching pack, not from the first pack.
            ConvertMedulaInfoToSatisTransaction.KullanimEtiketDoldur(recete, istek);
            Assert.Equal(3, kalem.doz);
            Assert.Equal(2, kalem.periyot_birim);
        }

        [Fact]
        public void TheUsageLabelTakesThePeriodCountAndUnitAsTheSaleLinesDo()
        {
            string barkod = Unique("86");
            int urunId = Convert.ToInt32(Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi) values (@p0, 'MJ PERIYOT') returning urun_id", barkod));
            // periyot0 holds the period count and periyot1 the period type text.
            var recete = new rx { PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", barkod), new NameValue("periyot0", "3"), new NameValue("periyot1", "Haftada") } } } };
            var kalem = new ralsarel_tbl_satis_fatura_kalem { urun_id = urunId };
            var istek = new SatisFaturaInsertRequest { SatisKalemler = new List<RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler> { new RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler { SatisKalemBilgi = kalem } } };

            // Static type data is built before the call, and the test expects the type text to
            // come back as type 2.
            RALSAREL.Common.StaticData.Tipler.BuildData();
            ConvertMedulaInfoToSatisTransaction.KullanimEtiketDoldur(recete, istek);
            Assert.Equal(3, kalem.periyot_birim);
            Assert.Equal(2, kalem.periyot_tip);
        }

        [Fact]
        public void APrescriptionWithABlankPeriodUnitIsStillConverted()
        {
            string receteNo = Unique("MJU");
            // periyot1 is present but blank while periyot0 is 1.
            var recete = new rx
            {
                NvList = new List<NameValue> { new NameValue("ReceteSahibiTC", "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0')), new NameValue("ReceteSahibiAdi", "MJ"), new NameValue("ReceteSahibiSoyAdi", receteNo), new NameValue("ReceteNo", receteNo), new NameValue("ToplamTutar", "100") },
                PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", Unique("99")), new NameValue("adet", "1"), new NameValue("tutar", "100"), new NameValue("periyot0", "1"), new NameValue("periyot1", "") } } }
            };

            // Conversion must succeed and still take the period count of 1 from periyot0.
            var fatura = TransactionHelper.Execute<ConvertMedulaInfoToSatisTransaction>(recete) as MedulaFaturaResponse;
            Assert.True(fatura.IsTransactionSuccess);
            Assert.Equal(1, Assert.Single(fatura.SatisRequest.SatisKalemler).SatisKalemBilgi.periyot_birim);
        }

        [Fact]
        public void APrescriptionWithABlankCoverageInstitutionIsStillConverted()
        {
            string receteNo = Unique("MJK");
            // KapsamKurum is present but blank.
            var recete = new rx
            {
                NvList = new List<NameValue> { new NameValue("ReceteSahibiTC", "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0')), new NameValue("ReceteSahibiAdi", "MJ"), new NameValue("ReceteSahibiSoyAdi", receteNo), new NameValue("ReceteNo", receteNo), new NameValue("KapsamKurum", ""), new NameValue("ToplamTutar", "100") },
                PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", Unique("99")), new NameValue("adet", "1"), new NameValue("tutar", "100") } } }
            };

            // The static institution list is built before converting.
            RALSAREL.Common.StaticData.Kurumlar.BuildKurumList();
            Assert.True((TransactionHelper.Execute<ConvertMedulaInfoToSatisTransaction>(recete) as MedulaFaturaResponse).IsTransactionSuccess);
        }

        [Fact]
        public void ASaleTransferWithADrugNotInTheCatalogueStoresThePatient()
        {
            string receteNo = Unique("MJS");
            // The same eleven-character TCKN pattern as SatisEkle.
            string tckn = "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0');
            var recete = new rx
            {
                NvList = new List<NameValue> { new NameValue("ReceteSahibiTC", tckn), new NameValue("ReceteSahibiAdi", "MJ"), new NameValue("ReceteSahibiSoyAdi", receteNo), new NameValue("ReceteNo", receteNo) },
                PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", Unique("99")), new NameValue("adet", "1") } } }
            };

            // The drug's barcode is not in the catalogue, yet the transfer must succeed and store
            // the patient exactly once under the TCKN.
            Assert.True(TransactionHelper.Execute<SatisBilgiAktarimTransaction>(recete).IsTransactionSuccess);
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from ralsarel_tbl_cari_hasta where tckn = @p0", tckn)));
        }

        [Fact]
        public void AMedulaDrugNameIsStoredUnderTheProductOfItsBarcode()
        {
            string barkod = Unique("86");
            string ad = "MJ MEDULA ADI " + barkod;
            Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi) values (@p0, 'MJ TANIM URUNU')", barkod);
            var istek = new MedulaTanimRequest { BarkodListesi = new List<string> { barkod }, MedulaTanimListesi = new List<string> { ad } };

            // Lists the names given for barcodes that are not stored yet. Before the update it
            // returns the one name.
            Func<List<MedulaTanimBilgi>> olmayanlar = () => (TransactionHelper.Execute<NoExistMedulaTanimSelectTransaction>(istek) as MedulaTanimResponse).medulaTanimBilgiListesi;
            Assert.Equal(ad, Assert.Single(olmayanlar()).medula_tanim);

            // The update is expected to store the name under the barcode's product and return that
            // entry; the select is then empty.
            Assert.Equal(barkod, Assert.Single((TransactionHelper.Execute<NoExistMedulaTanimUpdateTransaction>(istek) as MedulaTanimResponse).medulaTanimBilgiListesi).barkod);
            Assert.Empty(olmayanlar());
        }

        [Fact]
        public void AMagistralsPatientShareLeavesOutAnOrdinaryLineWithAPatientShareReport()
        {
            string receteNo = Unique("MJG");
            string barkod = Unique("86");
            // One statement adds the product and a price row with VAT 10 for it, through a CTE.
            Scalar("with u as (insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, eczane_fiyat, kamu_fiyat) values (@p0, 'MJ RAPORLU', 100, 100) returning urun_id) " +
                "insert into ralsarel_tbl_urun_fiyat (urun_id, fiyat_tarih, eczane_fiyat, kamu_fiyat, kdv) select urun_id, '2024-01-01', 100, 100, 10 from u", barkod);
            var recete = new rx
            {
                NvList = new List<NameValue>
                {
                    new NameValue("ReceteSahibiTC", "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0')), new NameValue("ReceteSahibiAdi", "MJ"), new NameValue("ReceteSahibiSoyAdi", receteNo),
                    new NameValue("ReceteNo", receteNo), new NameValue("IlacAlimTarihi", "13.03.2024"), new NameValue("ToplamTutar", "150"), new NameValue("IlKatPayiTutari", "30")
                },
                PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", barkod), new NameValue("adet", "1"), new NameValue("tutar", "100"), new NameValue("rapor", "MJ39") } } },
                MajistralListesi = new List<MdlMajistral> { new MdlMajistral { _Tutar = "50", Tutar = "50" } }
            };

            // A report code whose lines the patient still pays a share of: the ordinary line pays 20 of its 100, the magistral 10 of its 50.
            RALSAREL.Common.StaticData.MedulaStatic.MedulaHastaPayliRaporlar.Add("MJ39");
            // The expected shares are the 30 split in proportion to the line amounts: 30 × 100/150
            // = 20 and 30 × 50/150 = 10.
            try
            {
                var fatura = TransactionHelper.Execute<ConvertMedulaInfoToSatisTransaction>(recete) as MedulaFaturaResponse;
                Assert.True(fatura.IsTransactionSuccess);
                Assert.Equal(20m, fatura.SatisRequest.SatisKalemler.Single(k => k.UrunBarkod == barkod).SatisKalemBilgi.hasta_payi_tutar);
                // The magistral line is picked out by product id 10000000.
                Assert.Equal(10m, fatura.SatisRequest.SatisKalemler.Single(k => k.SatisKalemBilgi.urun_id == 10000000).SatisKalemBilgi.hasta_payi_tutar);
            }
            finally
            {
                // Removing the code in finally puts the shared static list back as it was, even
                // when an assert fails.
                RALSAREL.Common.StaticData.MedulaStatic.MedulaHastaPayliRaporlar.Remove("MJ39");
            }
        }

        [Fact]
        public void PrescriptionsConvertedAtTheSameTimeAreAllConverted()
        {
            // Each call builds its own prescription under a fresh number and converts it.
            Func<bool> donustur = () =>
            {
                string receteNo = Unique("MJP");
                var recete = new rx
                {
                    NvList = new List<NameValue> { new NameValue("ReceteSahibiTC", "3" + receteNo.Substring(receteNo.Length - 10).PadLeft(10, '0')), new NameValue("ReceteSahibiAdi", "MJ"), new NameValue("ReceteSahibiSoyAdi", receteNo), new NameValue("ReceteNo", receteNo), new NameValue("ToplamTutar", "100") },
                    PackList = new List<resPack> { new resPack { PackName = "ilaclar", ResList = new List<NameValue> { new NameValue("barkod", Unique("99")), new NameValue("adet", "1"), new NameValue("tutar", "100") } } }
                };
                return (TransactionHelper.Execute<ConvertMedulaInfoToSatisTransaction>(recete) as MedulaFaturaResponse).IsTransactionSuccess;
            };

            // Six conversions start on pool threads at once.
            var donusumler = Enumerable.Range(0, 6).Select(i => System.Threading.Tasks.Task.Run(donustur)).ToArray();
            // WaitAll returns false if not all tasks finish within 60 seconds.
            Assert.True(System.Threading.Tasks.Task.WaitAll(donusumler, TimeSpan.FromSeconds(60)));
            // Each conversion must report success.
            Assert.All(donusumler, d => Assert.True(d.Result));
        }
    }
}
