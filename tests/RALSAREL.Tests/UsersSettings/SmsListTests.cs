/*
 * Runs the patient SMS transactions against the database: groups and their filtering, ready texts,
 * the log of SMS and calls, consent lookup and the list of drugs running out. Each test makes its
 * patients with NewPatient and other rows with raw SQL through Int and Scalar, runs the
 * transactions through Run, and checks the responses or counts table rows directly. The user id
 * from Connect in the constructor is expected back as a group's owner and as the user who marked
 * logged SMS.
 */
using RALSAREL.Business.Transactions.SMS.HastaSmsBilgi;
using RALSAREL.Business.Transactions.SMS.HastaSmsGrup;
using RALSAREL.Business.Transactions.SMS.HazirSMS;
using RALSAREL.Business.Transactions.SMS.SmsHastaFiltrele;
using RALSAREL.Business.Transactions.SMS.SMSIzin;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.SMSIzin;
using RALSAREL.Common.Objects.BusinessMessages.Sms;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>The patient SMS lists: groups, ready texts, filtering, consent, the SMS sent and the drugs that run out.</summary>
    public class SmsListTests
    {
        /// <summary>
        /// User id from Connect, renewed for each test since xUnit builds a new instance per test.
        /// </summary>
        private readonly int _userId;

        public SmsListTests() => _userId = Connect();

        /// <summary>
        /// A group member with only hasta_id set, the one field the join request is given here.
        /// </summary>
        static ralsarel_tmp_sms_hasta_bilgi Member(int hastaId) => new ralsarel_tmp_sms_hasta_bilgi { hasta_id = hastaId };

        /// <summary>
        /// A group is made once by name, patients join it once, and the filter finds the group's
        /// patients who allow SMS, narrowed by sex and diagnosis group.
        /// </summary>
        [Fact]
        public void PatientsAreGroupedAndFilteredForSms()
        {
            string name = "Diyabet " + Unique();
            var added = Run<SmsGrupEkleResponse, SmsGrupInsertTransaction>(new SmsGrupEkleRequest { GrupBilgisi = new ralsarel_tbl_hasta_sms_grup { sms_grup_adi = name, kayit_tarihi = DateTime.Now, kullanici_id = _userId } });
            Assert.True(added.GrupId > 0);
            // A second group with the same name is refused by GrupId -1 in the response, not by a
            // failed transaction.
            Assert.Equal(-1, Run<SmsGrupEkleResponse, SmsGrupInsertTransaction>(new SmsGrupEkleRequest { GrupBilgisi = new ralsarel_tbl_hasta_sms_grup { sms_grup_adi = name } }).GrupId);
            var groups = (ralsarel_tbl_hasta_sms_grup[])Run<ObjectSelectAllResponse, SmsGruplariSecTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Equal(_userId, groups.Single(g => g.id == added.GrupId).kullanici_id);

            // kadin has sex 1, erkek and izinsiz sex 2; izinsiz has SMS consent off, so the filter
            // must leave it out.
            int kadin = NewPatient("Ayşe", 1), erkek = NewPatient("Mehmet", 2), izinsiz = NewPatient("Can", 2, smsOnay: false);
            // kadin is listed twice; the count of 3 links below shows the duplicate is skipped,
            // not stored twice.
            var join = new SmsGrupHastaEkleRequest { SmsGrupId = added.GrupId, GrupUyeleri = new List<ralsarel_tmp_sms_hasta_bilgi> { Member(kadin), Member(erkek), Member(izinsiz), Member(kadin) } };
            Assert.True(Run<SmsGrupHastaEkleResponse, SmsGrupHastaInsertTransaction>(join).IsTransactionSuccess);
            Assert.Equal(3, Int("select count(*) from ralsarel_tbl_hasta_sms_grup_baglanti where sms_grup_id = @p0", added.GrupId));

            List<ralsarel_tmp_sms_hasta_bilgi> Filter(int? cinsiyet = null, int? tani = null) =>
                Run<SmsHastaFiltreleResponse, SmsHastaFiltreleTransaction>(new SmsHastaFiltreleRequest { HastaSmsGrubu = added.GrupId, Cinsiyet = cinsiyet, HastaTaniGrup = tani }).HastaListesi;
            // With no sex or diagnosis filter the group's consenting patients come back, kadin and
            // erkek but not izinsiz; ids are sorted because the order is not checked.
            Assert.Equal(new[] { kadin, erkek }, Filter().Select(h => h.hasta_id).OrderBy(i => i));
            var man = Filter(2).Single();
            // Sex 2 is shown as "Erkek"; the birth date and number are the ones NewPatient gives
            // when none are passed, with the date as dd.MM.yyyy.
            Assert.Equal(new object[] { erkek, "Erkek", "04.05.1980", "05321112233" }, new object[] { man.hasta_id, man.cinsiyet_text, man.dogum_tarihi_text, man.gsm_no });

            int tani = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values (@p0) returning id", "Tani " + Unique());
            Scalar("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1)", tani, kadin);
            // Only kadin is matched to the new diagnosis group, so filtering by it leaves her
            // alone.
            Assert.Equal(new[] { kadin }, Filter(tani: tani).Select(h => h.hasta_id));

            var info = (ralsarel_view_sms_hasta_bilgi)Run<ObjectSelectByIdResponse, HastaSmsBilgiSelectTransaction>(new ObjectSelectByIdRequest { id = kadin }).SelectedByIdItem;
            // Age counts full years from 4 May 1980, less one until this year's 4 May: on 1 May
            // 2025 it is 44, on 4 May 2025 it is 45.
            Assert.Equal(new object[] { "Kadın", added.GrupId, tani, (DateTime.Today.Year - 1980 - (DateTime.Today < new DateTime(DateTime.Today.Year, 5, 4) ? 1 : 0)).ToString() },
                         new object[] { info.cinsiyet_text, info.sms_grup, info.tani_grup, info.yas });
        }

        /// <summary>Ready texts: added, read, edited, listed, deleted; the text of a kind is one, whatever id it comes with.</summary>
        [Fact]
        public void ReadyTextsAreKeptAndTheTextOfAKindIsOne()
        {
            // A random kind in 5000–104999, so the one-text-per-kind rules below see only this
            // test's rows.
            int kind = 5000 + new Random().Next(100000);
            var text = new ralsarel_tbl_hazir_sms { baslik = "Bayram", icerik = "İyi bayramlar", tipi = kind };
            Assert.True(Run<ObjectInsertResponse, HazirSMSInsertTransaction>(new ObjectInsertRequest { InsertItem = text }).IsTransactionSuccess);
            text.icerik = "Mutlu bayramlar";
            Assert.True(Run<ObjectUpdateResponse, HazirSMSUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = text }).IsTransactionSuccess);
            var read = (ralsarel_tbl_hazir_sms)Run<ObjectSelectByIdResponse, HazirSMSSelectByIdTransaction>(new ObjectSelectByIdRequest { id = text.id }).SelectedByIdItem;
            Assert.Equal("Mutlu bayramlar", read.icerik);
            Assert.Contains((ralsarel_tbl_hazir_sms[])Run<ObjectSelectAllResponse, HazirSMSSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem, s => s.id == text.id);

            // The request has no id, yet the existing text of this kind is updated in place: it
            // keeps text.id, takes the new content, and the count for the kind stays 1.
            Run<ObjectUpdateResponse, HazirSMSSatisBilgiUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_hazir_sms { baslik = "Satış", icerik = "Teşekkürler", tipi = kind } });
            var ofKind = (ralsarel_tbl_hazir_sms)Run<ObjectSelectByIdResponse, HazirSMSSatisBilgiSelectTransaction>(new ObjectSelectByTypeRequest { type = kind }).SelectedByIdItem;
            Assert.Equal(new[] { text.id.ToString(), "Teşekkürler" }, new[] { ofKind.id.ToString(), ofKind.icerik });
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_hazir_sms where tipi = @p0", kind));

            Assert.True(Run<ObjectDeleteResponse, HazirSMSDeleteTransaction>(new ObjectDeleteRequest { id = text.id }).IsTransactionSuccess);
            // After the delete the select by id reports failure, and the report check for this
            // kind also reports failure.
            Assert.False(Run<ObjectSelectByIdResponse, HazirSMSSelectByIdTransaction>(new ObjectSelectByIdRequest { id = text.id }).IsTransactionSuccess);
            Assert.False(Run<ObjectSelectByIdResponse, SmsRaporKontrolTransaction>(new ObjectSelectByTypeRequest { type = kind }).IsTransactionSuccess);
        }

        /// <summary>The SMS sent and the calls made to patients: kept one by one or in lists, read, and taken back.</summary>
        [Fact]
        public void SentSmsAndCallsAreRecordedReadAndTakenBack()
        {
            // Ali gets his own number; Ayşe keeps NewPatient's default number, the same one
            // written as tel below.
            int ayse = NewPatient("Ayşe"), ali = NewPatient("Ali", 2, gsm: "05330000001");
            var one = new ralsarel_tbl_hasta_sms_gonderilen { hasta_id = ayse, sms_tarihi = DateTime.Now, sms_turu = 3, islem_no = 11, sms_text = "İlacınız bitiyor", tel = "05321112233", islem_turu = 0 };
            Assert.True(Run<ObjectInsertResponse, HastaSMSGonderilenInsertTransaction>(new ObjectInsertRequest { InsertItem = one }).IsTransactionSuccess);
            // The insert writes the new id back into the object.
            Assert.True(one.id > 0);

            var list = new List<ralsarel_tbl_hasta_sms_gonderilen>
            {
                new ralsarel_tbl_hasta_sms_gonderilen { hasta_id = ali, sms_turu = 3, islem_no = 12, tel = "05330000001", sms_text = "", rapor_no = "R1", islem_turu = 1 },
                new ralsarel_tbl_hasta_sms_gonderilen { hasta_id = ayse, sms_turu = 4, islem_no = 13, tel = "05321112233", sms_text = "Doz", rapor_no = "R2", islem_turu = 0 }
            };
            Assert.True(Run<ObjectInsertResponse, HastaSMSGonderilenInsertListTransaction>(new ObjectInsertRequest { InsertItem = list }).IsTransactionSuccess);
            // The list items set no marking user, so the list insert must fill isaretleyen_user_id
            // with the connected user.
            Assert.Equal(_userId, Int("select isaretleyen_user_id from ralsarel_tbl_hasta_sms_gonderilen where hasta_id = @p0", ali));

            // Only sms_turu 3 rows match: Ayşe's single SMS and Ali's first list item; ordering by
            // i == ali puts Ali last, as false sorts before true.
            var ofKind = Run<SmsGonderilenHastaResponse, HastaSMSGonderilenSelectListTransaction>(new SmsGonderilenHastaRequest { HastaIdList = new List<int> { ayse, ali }, SmsTuru = 3 }).HastaGonderilenBilgi;
            Assert.Equal(new[] { ayse, ali }, ofKind.Select(g => g.hasta_id).OrderBy(i => i == ali));
            // All three rows fall in today's range although the list items set no sms_tarihi, so
            // the date must be filled when they are stored.
            var today = Run<SmsHastaSelectByDateResponse, HastaSmsBilgiSelectByDateTransaction>(new SmsHastaSelectByDateRequest { BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddDays(1) }).SmsHasta;
            Assert.Equal(3, today.Count(g => g.hasta_id == ayse || g.hasta_id == ali));

            // Removing index 1 leaves only Ali's item, so the list delete takes away Ali's row (0
            // left) and keeps both of Ayşe's (2).
            list.RemoveAt(1);
            Assert.True(Run<ObjectInsertResponse, HastaSMSGonderilenDeleteListTransaction>(new ObjectInsertRequest { InsertItem = list }).IsTransactionSuccess);
            Assert.Equal(new[] { 0, 2 }, new[] { Int("select count(*) from ralsarel_tbl_hasta_sms_gonderilen where hasta_id = @p0", ali), Int("select count(*) from ralsarel_tbl_hasta_sms_gonderilen where hasta_id = @p0", ayse) });
        }

        /// <summary>A patient's mobile numbers and consent by TC number; patient cards by id; an unknown number finds none.</summary>
        [Fact]
        public void ConsentAndNumbersAreReadByTcNumberAndPatientsById()
        {
            int hasta = NewPatient("Elif", 1, smsOnay: false, gsm: "05441234567");
            // The TC number is read from the patient row, since NewPatient chose it.
            string tckn = (string)Scalar("select tckn from ralsarel_tbl_cari_hasta where id = @p0", hasta);
            var gsm = Run<HastaGsmSmsOnayResponse, HastaGsmSmsIzinGetirTransaction>(new HastaGsmSmsOnayRequest { tckn = tckn }).HastaGsmSmsOnayList.Single();
            Assert.Equal(new object[] { hasta, "05441234567", false }, new object[] { gsm.hasta_id, gsm.hasta_gsm1, gsm.hasta_sms_onay });
            // An unknown TC number is a success with a null list, not an empty one.
            var none = Run<HastaGsmSmsOnayResponse, HastaGsmSmsIzinGetirTransaction>(new HastaGsmSmsOnayRequest { tckn = "00000000000" });
            Assert.True(none.IsTransactionSuccess);
            Assert.Null(none.HastaGsmSmsOnayList);

            int other = NewPatient("Deniz");
            var cards = Run<HastaSMSIzinSelectListResponse, HastaSMSIzinSelectListTransaction>(new HastaSMSIzinSelectListRequest { hasta_id_list = new List<int> { hasta, other } }).OnayList;
            // Sorted by id, Elif, made first with consent off, comes before Deniz, made with
            // NewPatient's default consent, on.
            Assert.Equal(new[] { false, true }, cards.OrderBy(c => c.id).Select(c => c.sms_onay));
        }

        /// <summary>
        /// The drugs that run out in the period: only the patient's last sale of a drug counts, with the
        /// SMS and calls made about it; the report filter keeps the drugs under a report.
        /// </summary>
        [Fact]
        public void DrugsThatRunOutAreListedWithTheirLastSale()
        {
            int hasta = NewPatient("Hüseyin", 2);
            // Drug A has stock 4 and an SGK code that must show in the list; drug B sets only a
            // name.
            int ilacA = Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi, stok_miktari, sgketkinkod) values (@p0, 4, 'SGKA') returning urun_id", "İlaç A " + Unique());
            int ilacB = Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi) values (@p0) returning urun_id", "İlaç B " + Unique());
            // Writes one prescription sale for the patient, its prescription row with islem_no
            // "IS" + sale id, and one line of 2 units at dose 3 × 1 and public price 10, with the
            // date it may be given again and the report flag.
            int Sale(DateTime date, int urun, DateTime bitis, bool raporlu)
            {
                int satis = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, hasta_id, receteli) values (4, @p0, @p1, true) returning id", date, hasta);
                Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, islem_no, erecete_no) values (@p0, @p1, @p2, @p3)", satis, hasta, "IS" + satis, "ER" + satis);
                Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, doz, doz_miktar, verilebilecegi_tarih, raporlu, urun_gecerli_kamu_fiyat) " +
                       "values (@p0, @p1, 2, 3, 1, @p2, @p3, 10)", satis, urun, bitis, raporlu);
                return satis;
            }
            // Drug A is sold 60 and 20 days ago; only the later sale, son, may appear in the list.
            Sale(DateTime.Today.AddDays(-60), ilacA, DateTime.Today.AddDays(-30), true);
            int son = Sale(DateTime.Today.AddDays(-20), ilacA, DateTime.Today.AddDays(5), true);
            Sale(DateTime.Today.AddDays(-20), ilacB, DateTime.Today.AddDays(6), false);
            // One call (islem_turu 1, sms_turu 3) is logged with the last sale's id, which must
            // show as one call and no SMS for drug A.
            Scalar("insert into ralsarel_tbl_hasta_sms_gonderilen (hasta_id, islem_no, islem_turu, sms_turu) values (@p0, @p1, 1, 3)", hasta, son);

            List<ralsarel_view_dozaj_takip_for_report> List(int rapor) => Run<PatientProductSelectFilteredResponse, PatientProductSelectFilteredTransaction>(new PatientProductSelectFilteredRequest
            {
                hasta_id = hasta, baslangic_tarihi = DateTime.Today.AddDays(-90), bitis_tarihi = DateTime.Today.AddDays(10), rapor = rapor
            }).result;
            // rapor -1 applies no report filter, 1 keeps lines under a report and 0 those without,
            // as the last two asserts check.
            var all = List(-1);
            Assert.Equal(new[] { ilacA, ilacB }, all.Select(r => r.ilac_id));
            var a = all[0];
            // Expected: prescription "IS" + son, usage "3 x 1", stock 4, one call so "Evet", no
            // SMS so "Hayır", a printable date ten days ago, and a total of 2 units × 10 = 20.
            Assert.Equal(new object[] { "IS" + son, "3 x 1", "SGKA", 4, 1, "Evet", 0, "Hayır", DateTime.Today.AddDays(-10), 20m },
                         new object[] { a.recete_no, a.ilac_kullanimi, a.sgketkinkod, a.stok_miktari, a.arama_sayisi, a.arandimi, a.atilan_sms_sayisi, a.sms_gonderildimi, a.YazdirilabilecekTarih, a.toplam_kamu_tutar });
            Assert.Equal(new[] { ilacA }, List(1).Select(r => r.ilac_id));
            Assert.Equal(new[] { ilacB }, List(0).Select(r => r.ilac_id));
        }
    }
}
