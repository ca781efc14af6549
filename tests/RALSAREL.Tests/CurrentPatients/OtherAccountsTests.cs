/*
 * xUnit tests drive each kind of other current account through its business transactions: create
 * it, find it by number, name or filter, list it whole or by row range, edit it and delete it.
 * Every result is checked either through the select transactions or with direct SQL. Rows are
 * given unique names or numbers from UniqueNumber so filters return a single known row in a shared
 * database, while whole-table checks compare against live counts. The health facility test also
 * checks that a new facility takes its name and province from a reference table, or gets a
 * numbered placeholder name when the reference table has no row.
 */
using System;
using System.Globalization;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current.CurrentNotes;
using RALSAREL.Business.Transactions.Commercial.Current.Doctor;
using RALSAREL.Business.Transactions.Commercial.Current.Hospital;
using RALSAREL.Business.Transactions.Commercial.Current.Institution;
using RALSAREL.Business.Transactions.Commercial.Current.Other;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.Commercial.Current.Pharmacy;
using RALSAREL.Business.Transactions.Commercial.Current.Warehouse;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CurrentPatients.CurrentPatientsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>
    /// The other current accounts through their transactions: doctors, health facilities, institutions,
    /// warehouses, pharmacies and their contacts, other accounts and notes, each created, found, listed,
    /// edited and deleted.
    /// </summary>
    public class OtherAccountsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each one connects first.
        /// </summary>
        public OtherAccountsTests()
        {
            TestSupport.ConnectDatabase();
        }

        /// <summary>
        /// Reads the id of any inserted entity by reflection, so one helper serves every table
        /// type. The cast expects an int property named "id".
        /// </summary>
        private static int Inserted(ObjectInsertResponse response) => (int)response.InsertedItem.GetType().GetProperty("id").GetValue(response.InsertedItem);

        [Fact]
        public void DoctorIsCreatedFoundByNumberAndNameEditedAndDeleted()
        {
            string tescil = "T" + UniqueNumber(), soyadi = "Hekim" + UniqueNumber();
            // The diploma number is "D" followed by the registration number, so the two lookups
            // can be told apart.
            var doktor = new ralsarel_tbl_cari_doktor { adi = "Mehmet Can", soyadi = soyadi, doktor_diploma_tescil_no = tescil, doktor_diploma_no = "D" + tescil, brans = "Kardiyoloji", tel = "0232" };
            int id = Inserted((ObjectInsertResponse)new DoctorCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = doktor }));
            Assert.True(id > 0);

            var byNo = (DoctorByDipTescilNoResponse)new DoctorCurrentSelectByTescilNoTransaction().ExecuteTransaction(new DoctorByDipTescilNoRequest { dipTescilNo = tescil });
            Assert.Equal(id, byNo.doktor_bilgi.id);
            // The diploma-number lookup must find the same doctor as the registration lookup.
            var byDiploma = (DoctorByDipTescilNoResponse)new DoctorCurrentSelectByDiplomaNoTransaction().ExecuteTransaction(new DoctorByDipTescilNoRequest { dipTescilNo = "D" + tescil });
            Assert.True(byDiploma.IsTransactionSuccess);
            Assert.Equal(id, byDiploma.doktor_bilgi.id);
            // Without a number the name is sought, written together as the screens send it.
            var byName = (DoctorByDipTescilNoResponse)new DoctorCurrentSelectByDiplomaNoTransaction().ExecuteTransaction(
                new DoctorByDipTescilNoRequest { DoktorAdi = "MEHMET CAN", DoktorSoyAdi = soyadi.ToUpper(new CultureInfo("tr-TR")) });
            Assert.Equal(id, byName.doktor_bilgi.id);
            var list = (DoctorByDipTescilNoListResponse)new DoctorCurrentListSelectByTescilNo().ExecuteTransaction(new DoctorByDipTescilNoRequest { dipTescilNo = tescil });
            Assert.Equal(id, Assert.Single(list.doktor_bilgi).id);
            // "kardiyo" is a lower-case start of the stored branch and still matches, so the
            // branch filter is partial and case-insensitive.
            var filtered = (DoktorSelectFilteredResponse)new DoctorCurrentSelectFilteredTransaction().ExecuteTransaction(new DoktorSelectFilteredRequest { soyadi = soyadi, brans = "kardiyo" });
            Assert.Equal(id, Assert.Single(filtered.doktorList).id);

            // Update and delete take the object, so it is given the stored id read from the insert
            // response.
            doktor.id = id;
            doktor.yandal = "Girişimsel";
            Assert.True(new DoctorCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = doktor }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new DoctorCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal("Girişimsel", ((ralsarel_tbl_cari_doktor)selected.SelectedByIdItem).yandal);

            Assert.True(new DoctorCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = doktor }).IsTransactionSuccess);
            // After the delete, lookups by id and by registration number both fail.
            Assert.False(new DoctorCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id }).IsTransactionSuccess);
            Assert.False(new DoctorCurrentSelectByTescilNoTransaction().ExecuteTransaction(new DoctorByDipTescilNoRequest { dipTescilNo = tescil }).IsTransactionSuccess);
        }

        [Fact]
        public void HealthFacilityTakesItsNameFromTheReferenceListAndIsEditedAndDeleted()
        {
            string no = "9" + UniqueNumber(), bilinmeyen = "8" + UniqueNumber();
            // A reference row exists for no but not for bilinmeyen.
            Scalar("insert into ralsarel_tbl_cari_hastane_yedek (hastaneno, hastaneadi, il) values (@p0, 'Ege Devlet Hastanesi', 'İzmir')", no);
            // The facility is inserted with only a number and a phone; the next asserts show its
            // name and province came from the reference row.
            int id = Inserted((ObjectInsertResponse)new HospitalCurrentInsertTransaction().ExecuteTransaction(
                new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_hastane { hastaneno = no, tel1 = "0232 111" } }));
            int other = Inserted((ObjectInsertResponse)new HospitalCurrentInsertTransaction().ExecuteTransaction(
                new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_hastane { hastaneno = bilinmeyen } }));

            var hastane = (ralsarel_tbl_cari_hastane)((ObjectSelectByIdResponse)new HospitalCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;
            Assert.Equal("Ege Devlet Hastanesi", hastane.hastaneadi);
            Assert.Equal("İzmir", hastane.il);
            var byNo = (HospitalByTesisNoResponse)new HospitalCurrentSelectByTesisNoTransaction().ExecuteTransaction(new HospitalByTesisNoRequest { tesisNo = bilinmeyen });
            // A number with no reference row gets the number followed by " NOLU SAĞLIK TESİSİ" as
            // its name.
            Assert.Equal(bilinmeyen + " NOLU SAĞLIK TESİSİ", byNo.hastane_bilgi.hastaneadi);
            var list = (HospitalListByTesisNoResponse)new HospitalCurrentSelectListByTesisNoTransaction().ExecuteTransaction(new HospitalByTesisNoRequest { tesisNo = no });
            Assert.Equal(id, Assert.Single(list.hastane_bilgi).id);
            // Lower-case "izmir" matches the stored "İzmir", so the province filter ignores case.
            var filtered = (HastaneSelectFilteredResponse)new HospitalCurrentSelectFilteredTransaction().ExecuteTransaction(new HastaneSelectFilteredRequest { hastane_no = no, il = "izmir" });
            Assert.Equal(id, Assert.Single(filtered.hastaneList).id);
            var all = (ObjectSelectAllResponse)new HospitalCurrentSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_cari_hastane>(), h => h.id == other);
            // Rows 1 to 1 give exactly one row, the one with the smallest id, so the range is
            // inclusive, numbered from 1 and ordered by id.
            var range = (ObjectSelectRangeResponse)new HospitalCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 1, EndRow = 1 });
            Assert.Equal(Int("select min(id) from ralsarel_tbl_cari_hastane"), ((ralsarel_tbl_cari_hastane)Assert.Single(range.SelectedByRangeItem)).id);

            // The edit is made on the object read back, which already carries the id.
            hastane.basamak = 2;
            Assert.True(new HospitalCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = hastane }).IsTransactionSuccess);
            Assert.Equal(2, Int("select basamak from ralsarel_tbl_cari_hastane where id = @p0", id));
            // This delete passes only an id; the doctor delete passed the object.
            Assert.True(new HospitalCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hastane where id = @p0", id));
            // Neither an item nor an id: nothing to delete.
            Assert.False(new HospitalCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest()).IsTransactionSuccess);
        }

        [Fact]
        public void InstitutionIsCreatedFoundComparedEditedAndDeleted()
        {
            string ad = "SGK Kurum " + UniqueNumber();
            // The object is passed without an id.
            var kurum = new ralsarel_tbl_cari_kurum { kurumadi = ad, kurumkodu = "K" + UniqueNumber(), ana_kurum = true, kurum_odeme_tipi = 1, recetegecerliliksuresi = 3 };
            var inserted = (ObjectInsertResponse)new InstitutionCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = kurum });
            Assert.True(inserted.IsTransactionSuccess);
            // The id is read from the object itself, so this test relies on the insert writing the
            // new id back into it.
            int id = kurum.id;
            // diger has a different payment type from kurum; ayni has the same one.
            int diger = Int("insert into ralsarel_tbl_cari_kurum (kurumadi, kurum_odeme_tipi) values (@p0, 2) returning id", ad + " şube");
            int ayni = Int("insert into ralsarel_tbl_cari_kurum (kurumadi, kurum_odeme_tipi) values (@p0, 1) returning id", ad + " ikinci");

            // The lower-cased name still returns kurum, not the two rows whose names only start
            // with ad.
            var main = (KurumSelectByNameResponse)new InstitutionCurrentMainSelectByNameTransaction().ExecuteTransaction(new KurumSelectByNameRequest { kurumAdi = ad.ToLowerInvariant() });
            Assert.Equal(id, main.kurum_bilgi.id);
            // The exact name with the suffix returns diger.
            var byName = (KurumSelectByNameResponse)new WarehouseCurrentSelectByNameTransaction().ExecuteTransaction(new KurumSelectByNameRequest { kurumAdi = ad + " şube" });
            Assert.Equal(diger, byName.kurum_bilgi.id);
            // Payment types 1 and 2 differ, so OdemeTipiFarkli is true.
            Assert.True(((CariKurumOdemeTipiKarsilastirResponse)new CariKurumOdemeTipiKarsilastirTransaction().ExecuteTransaction(
                new CariKurumOdemeTipiKarsilastirRequest { Kurum1 = id, Kurum2 = diger })).OdemeTipiFarkli);
            // Both have payment type 1, so it is false.
            Assert.False(((CariKurumOdemeTipiKarsilastirResponse)new CariKurumOdemeTipiKarsilastirTransaction().ExecuteTransaction(
                new CariKurumOdemeTipiKarsilastirRequest { Kurum1 = id, Kurum2 = ayni })).OdemeTipiFarkli);

            // Only kurum was given a prescription validity of 3, so name plus validity narrows the
            // list to one row.
            var filtered = (KurumSelectFilteredResponse)new InstitutionCurrentSelectFilteredTransaction().ExecuteTransaction(new KurumSelectFilteredRequest { kurum_adi = ad, recete_gecerlilik_suresi = 3 });
            Assert.Equal(id, Assert.Single(filtered.kurumList).id);
            var all = (ObjectSelectAllResponse)new InstitutionCurrentSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            // kurum, diger and ayni all have names starting with ad.
            Assert.Equal(3, all.SelectedAllItem.Cast<ralsarel_tbl_cari_kurum>().Count(k => k.kurumadi.StartsWith(ad)));
            // Rows 1 to 2 inclusive give two rows.
            var range = (ObjectSelectRangeResponse)new InstitutionCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 1, EndRow = 2 });
            Assert.Equal(2, range.SelectedByRangeItem.Length);

            // The institutions of the prescriptions a user sold.
            int user = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", "kurumcu" + UniqueNumber());
            int satis = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih) values (4, now()) returning id");
            Scalar("insert into ralsarel_tbl_satis_recete (fatura_id, kurum_id) values (@p0, @p1)", satis, diger);
            Scalar("insert into ralsarel_tbl_user_log (user_id, operation_type, target_id) values (@p0, 7, @p1)", user, satis);
            var byUser = (ObjectSelectByIdResponse)new InstitutionCurrentSelectByUserTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = user });
            // Here SelectedByIdItem holds an array of institutions, not a single row.
            Assert.Equal(diger, Assert.Single((ralsarel_tbl_cari_kurum[])byUser.SelectedByIdItem).id);

            // kurum still carries the id written back at insert, so it can be updated and deleted
            // directly.
            kurum.ozelindirimorani = 2.5m;
            Assert.True(new InstitutionCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = kurum }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new InstitutionCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal(2.5m, ((ralsarel_tbl_cari_kurum)selected.SelectedByIdItem).ozelindirimorani);
            Assert.True(new InstitutionCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = kurum }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_kurum where id = @p0", id));
        }

        [Fact]
        public void WarehouseIsCreatedListedEditedAndDeleted()
        {
            string ad = "Ecza Deposu " + UniqueNumber();
            // The warehouse is flagged to be shown in account lists; gizli is inserted without
            // setting the flag.
            var depo = new ralsarel_tbl_cari_depo { depoadi = ad, il = "Ankara", eposta = "depo@ornek.test", cari_listede_goster = true };
            int id = Inserted((ObjectInsertResponse)new WarehouseCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = depo }));
            int gizli = Int("insert into ralsarel_tbl_cari_depo (depoadi) values (@p0) returning id", ad + " gizli");

            // With the filter on, gizli is left out; the unfiltered list below includes it.
            var shown = (ObjectSelectAllResponse)new WarehouseCurrentSelectAllTransaction().ExecuteTransaction(new WarehouseCurrentSelectAllRequest { CariListeGosterFiltreUygula = true });
            Assert.Contains(shown.SelectedAllItem.Cast<ralsarel_tbl_cari_depo>(), d => d.id == id);
            Assert.DoesNotContain(shown.SelectedAllItem.Cast<ralsarel_tbl_cari_depo>(), d => d.id == gizli);
            var all = (ObjectSelectAllResponse)new WarehouseCurrentSelectAllTransaction().ExecuteTransaction(new WarehouseCurrentSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_cari_depo>(), d => d.id == gizli);
            // "ANK" matches the start of "Ankara", so the province filter is partial.
            var filtered = (DepoSelectFilteredResponse)new WarehouseCurrentSelectFilteredTransaction().ExecuteTransaction(new DepoSelectFilteredRequest { depo_adi = ad, il = "ANK" });
            Assert.Equal(id, Assert.Single(filtered.depoList).id);
            var range = (ObjectSelectRangeResponse)new WarehouseCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 1, EndRow = 3 });
            // Rows 1 to 3 give three rows, or all of them when the table holds fewer.
            Assert.Equal(Math.Min(3, Int("select count(*) from ralsarel_tbl_cari_depo")), range.SelectedByRangeItem.Length);

            depo.id = id;
            depo.tel1 = "0312 222";
            Assert.True(new WarehouseCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = depo }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new WarehouseCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal("0312 222", ((ralsarel_tbl_cari_depo)selected.SelectedByIdItem).tel1);
            // Deleted by id alone, after which select by id fails.
            Assert.True(new WarehouseCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            Assert.False(new WarehouseCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id }).IsTransactionSuccess);
        }

        [Fact]
        public void PharmacyAndItsContactsAreCreatedListedEditedAndDeleted()
        {
            string ad = "Şifa Eczanesi " + UniqueNumber();
            var eczane = new ralsarel_tbl_cari_eczane { eczaneadi = ad, il = "Konya", vergidairesiadi = "Meram" };
            int id = Inserted((ObjectInsertResponse)new PharmacyCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = eczane }));
            // The contact is tied to the pharmacy through eczane_id.
            var ilgili = new ralsarel_tbl_cari_eczane_ilgili { eczane_id = id, ilgili_ad = "Selin", ilgili_tel = "0332" };
            int ilgiliId = Inserted((ObjectInsertResponse)new PharmacyRelatedInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = ilgili }));

            // Lower-case "meram" matches the stored tax office name.
            var filtered = (EczaneSelectFilteredResponse)new PharmacyCurrentSelectFilteredTransaction().ExecuteTransaction(new EczaneSelectFilteredRequest { eczane_adi = ad, vergi_dairesi = "meram" });
            Assert.Equal(id, Assert.Single(filtered.eczaneList).id);
            var all = (ObjectSelectAllResponse)new PharmacyCurrentSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_cari_eczane>(), e => e.id == id);
            var range = (ObjectSelectRangeResponse)new PharmacyCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 1, EndRow = 1 });
            Assert.Single(range.SelectedByRangeItem);
            // The contacts listing takes a select-by-id request carrying the pharmacy's id and
            // returns every contact of that pharmacy.
            var contacts = (ObjectSelectAllResponse)new PharmacyRelatedSelectAllTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal(ilgiliId, ((ralsarel_tbl_cari_eczane_ilgili)Assert.Single(contacts.SelectedAllItem)).id);

            ilgili.id = ilgiliId;
            ilgili.ilgili_soyad = "Kaya";
            Assert.True(new PharmacyRelatedUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = ilgili }).IsTransactionSuccess);
            // This select is given the pharmacy's id; the pharmacy has one contact, and the row
            // returned must carry the new surname.
            var contact = (ObjectSelectByIdResponse)new PharmacyRelatedSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal("Kaya", ((ralsarel_tbl_cari_eczane_ilgili)contact.SelectedByIdItem).ilgili_soyad);
            eczane.id = id;
            eczane.takas_fiyat_tipi = 2;
            Assert.True(new PharmacyCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = eczane }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new PharmacyCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal(2, ((ralsarel_tbl_cari_eczane)selected.SelectedByIdItem).takas_fiyat_tipi);

            // The contact is deleted by passing the object, which now holds its id.
            Assert.True(new PharmacyRelatedDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = ilgili }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_eczane_ilgili where id = @p0", ilgiliId));
            // A pharmacy goes with its remaining contacts.
            Scalar("insert into ralsarel_tbl_cari_eczane_ilgili (eczane_id, ilgili_ad) values (@p0, 'Kalan')", id);
            Assert.True(new PharmacyCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_eczane_ilgili where eczane_id = @p0", id));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_eczane where id = @p0", id));
        }

        [Fact]
        public void OtherAccountIsCreatedListedEditedAndDeleted()
        {
            var cari = new ralsarel_tbl_cari_other { cariadi = "Kırtasiye " + UniqueNumber(), carikodu = "D1" };
            int id = Inserted((ObjectInsertResponse)new OtherCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = cari }));
            var all = (ObjectSelectAllResponse)new OtherCurrentSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_cari_other>(), c => c.id == id);
            // A range up to 100000 covers the whole table here, so its length must equal the row
            // count.
            var range = (ObjectSelectRangeResponse)new OtherCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 1, EndRow = 100000 });
            Assert.Equal(Int("select count(*) from ralsarel_tbl_cari_other"), range.SelectedByRangeItem.Length);

            cari.id = id;
            cari.yetkilikisi = "Burak";
            Assert.True(new OtherCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = cari }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new OtherCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal("Burak", ((ralsarel_tbl_cari_other)selected.SelectedByIdItem).yetkilikisi);
            Assert.True(new OtherCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_other where id = @p0", id));
        }

        [Fact]
        public void NotesOfAnAccountAreWrittenListedWithTheirWriterEditedAndDeleted()
        {
            string kullanici = "notcu" + UniqueNumber();
            int user = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", kullanici);
            // A patient serves as the account the notes belong to.
            int cari = NewPatient("Notlu", "Hasta" + UniqueNumber());
            var eski = new ralsarel_tbl_cari_notlar { cari_id = cari, kullanici_id = user, cari_not = "İlk not", kayit_tarihi = new DateTime(2024, 1, 1) };
            // yeni is later than eski and is marked as a warning note.
            var yeni = new ralsarel_tbl_cari_notlar { cari_id = cari, kullanici_id = user, cari_not = "Uyarı", kayit_tarihi = new DateTime(2024, 2, 1), uyari_not = true };
            foreach (var not in new[] { eski, yeni })
                Assert.True(new CurrentNotesInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = not }).IsTransactionSuccess);

            var notes = (ObjectSelectAllResponse)new CurrentNotesSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = cari });
            var listed = notes.SelectedAllItem.Cast<ralsarel_view_cari_notlar>().ToList();
            // The list comes newest first; yeni is ahead by both date and id, so either order
            // gives this result.
            Assert.Equal(new[] { yeni.id, eski.id }, listed.Select(n => n.id));
            // Each row comes from the notes view and carries the writer's user name.
            Assert.All(listed, n => Assert.Equal(kullanici, n.kullanici_adi));

            eski.cari_not = "İlk not (düzeltildi)";
            Assert.True(new CurrentNotesUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = eski }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new CurrentNotesSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = eski.id });
            // Select by id returns the view row, which shows the edited text.
            Assert.Equal("İlk not (düzeltildi)", ((ralsarel_view_cari_notlar)selected.SelectedByIdItem).cari_not);
            Assert.True(new CurrentNotesDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = eski }).IsTransactionSuccess);
            // After eski is deleted, only yeni remains for the account.
            Assert.Equal(new[] { yeni.id }, ((ObjectSelectAllResponse)new CurrentNotesSelectByCurrentIdTransaction().ExecuteTransaction(
                new ObjectSelectByIdRequest { id = cari })).SelectedAllItem.Cast<ralsarel_view_cari_notlar>().Select(n => n.id));
        }
    }
}
