/*
 * Each test drives business transactions through ExecuteTransaction with the shared request types,
 * casts the response to its concrete type, and checks the outcome either from the response or
 * straight from the database with the Int and Scalar helpers. Tests make their own patients,
 * products and sales with the CurrentPatientsSupport helpers, and give names a UniqueNumber suffix
 * so that lookups in select-all lists find only their own rows. Several inserts write the new id
 * back into the object passed in, and later steps reuse that object for updates and deletes. The
 * last test runs under narrowed user rights and turns single flags on in
 * UserAuthentication.PageFunctionList between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentGroup;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientDiagnosticGroup;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientDiagnosticGroupPair;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage;
using RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup;
using RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Current.PatientImage;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.Commercial.Cards;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;
using static RALSAREL.Tests.CurrentPatients.CurrentPatientsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>
    /// What belongs to patients through their transactions: customer groups, diagnosis groups and their
    /// patients, ICD-10 pairs, follow-up values and photos.
    /// </summary>
    public class PatientGroupTests
    {
        /// <summary>
        /// xUnit makes a new instance for every Fact, so this connection runs before each test,
        /// ahead of any helper SQL the test sends.
        /// </summary>
        public PatientGroupTests()
        {
            TestSupport.ConnectDatabase();
        }

        /// <summary>
        /// The group goes through its whole life in one test: insert, two members, one removed,
        /// edit, the group's drugs, then delete. Later steps depend on the earlier state, such as
        /// only patient b still being in the group.
        /// </summary>
        [Fact]
        public void CustomerGroupIsCreatedFilledEditedAndDeleted()
        {
            // The unique suffix lets the Contains check find this group among groups left by other
            // tests and earlier runs.
            string isim = "Müşteri grubu " + UniqueNumber();
            var inserted = (ObjectInsertResponse)new HastaCariGrupInsertTransaction().ExecuteTransaction(
                new ObjectInsertRequest { InsertItem = new ralsarel_tbl_hasta_cari_grup { grup_ismi = isim, satis_fiyati = 2, indirim_orani = 10 } });
            // The id is assigned by the database and comes back on InsertedItem. Every later step
            // works on this id.
            int grup = ((ralsarel_tbl_hasta_cari_grup)inserted.InsertedItem).id;
            Assert.True(grup > 0);
            var all = (ObjectSelectAllResponse)new HastaCariGrupSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_hasta_cari_grup>(), g => g.id == grup && g.grup_ismi == isim);

            // Both patients start with group id 0, the NewPatient default.
            int a = NewPatient("Grup", "Bir" + UniqueNumber()), b = NewPatient("Grup", "İki" + UniqueNumber());
            Assert.True(new PatientCurrentGroupUpdateListTransaction().ExecuteTransaction(
                new PatientCurrentGroupUpdateListRequest { GroupId = grup, PatientList = new List<int> { a, b } }).IsTransactionSuccess);
            // The two id lists are sorted before comparing, because the test does not rely on the
            // order in which the transaction returns members.
            var members = (ObjectSelectByIdResponse)new HastaCariGrupSelectByGrupIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = grup });
            Assert.Equal(new[] { a, b }.OrderBy(x => x), ((ralsarel_tbl_cari_hasta[])members.SelectedByIdItem).Select(h => h.id).OrderBy(x => x));
            // Removing a patient from the group is checked as a reset of its hasta_cari_grup_id to
            // 0. The patient row itself stays.
            Assert.True(new HastaCariGrupDeleteHastaTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = new ralsarel_tbl_cari_hasta { id = a } }).IsTransactionSuccess);
            Assert.Equal(0, Int("select hasta_cari_grup_id from ralsarel_tbl_cari_hasta where id = @p0", a));

            // A decimal with a fraction (12.5) and the boolean are set here so the select below
            // shows they round-trip unchanged.
            var edit = new ralsarel_tbl_hasta_cari_grup { id = grup, grup_ismi = isim + " (düzenlendi)", satis_fiyati = 3, indirim_orani = 12.5m, emanetleri_dahil_etme = true };
            Assert.True(new HastaCariGrupUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = edit }).IsTransactionSuccess);
            var selected = (ralsarel_tbl_hasta_cari_grup)((ObjectSelectByIdResponse)new HastaCariGrupSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = grup })).SelectedByIdItem;
            Assert.Equal(12.5m, selected.indirim_orani);
            Assert.True(selected.emanetleri_dahil_etme);
            // A second select-by-id transaction reads the same row. Both are expected to see the
            // edited name.
            var byOther = (ObjectSelectByIdResponse)new PatientCurrentGrupSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = grup });
            Assert.Equal(isim + " (düzenlendi)", ((ralsarel_tbl_hasta_cari_grup)byOther.SelectedByIdItem).grup_ismi);

            // The group's drugs: what its patients were sold.
            int urun = NewProduct("Grup ilacı " + UniqueNumber());
            // The sale goes to b, because a has already left the group. Its verilebilecegi_tarih
            // lies 30 days ahead of today.
            int satis = NewSale(b, urun, DateTime.Today, DateTime.Today.AddDays(30));
            var drugs = (ObjectSelectByCurrentIdResponse)new HastaMusteriGrupIlacSelectTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = grup });
            // Single holds because b is the group's only member and the sale has one line. devam
            // is expected true for this line, whose date lies 30 days ahead.
            var drug = (ralsarel_view_musteri_grup_ilac)Assert.Single(drugs.SelectedByCurrentIdItems);
            Assert.Equal(satis, drug.satis_fatura_id);
            Assert.True(drug.devam);

            // A deleted group leaves its patients in no group.
            Assert.True(new HastaCariGrupDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = grup }).IsTransactionSuccess);
            // Deleting the group removes its row and also resets its remaining member, b, to group
            // id 0.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hasta_cari_grup where id = @p0", grup));
            Assert.Equal(0, Int("select hasta_cari_grup_id from ralsarel_tbl_cari_hasta where id = @p0", b));
        }

        /// <summary>
        /// One pair of group and patient is inserted twice and must yield one row. Pairs follow an
        /// update to another patient, and all of a group's pairs go when the group is deleted.
        /// </summary>
        [Fact]
        public void DiagnosisGroupTakesPatientsOnceAndGoesWithItsPairs()
        {
            string isim = "Hipertansiyon " + UniqueNumber();
            var inserted = (ObjectInsertResponse)new HastaTeshisGrupInsertTransaction().ExecuteTransaction(
                new ObjectInsertRequest { InsertItem = new ralsarel_tbl_hasta_teshis_grup { grup_ismi = isim, grup_kodu = "I10" } });
            int grup = ((ralsarel_tbl_hasta_teshis_grup)inserted.InsertedItem).id;
            // The name is sent upper-cased under Turkish rules (i becomes İ), so the lookup has to
            // match it against the mixed-case stored name.
            var byName = (HastaTeshisGrupSelectByNameResponse)new HastaTeshisGrupSelectByNameTransaction().ExecuteTransaction(new HastaTeshisGrupSelectByNameRequest { grup_ismi = isim.ToUpper(new CultureInfo("tr-TR")) });
            Assert.Equal(grup, byName.grup.id);
            // The name is sent unchanged and only the code moves from I10 to I10.0.
            Assert.True(new HastaTeshisGrupUpdateTransaction().ExecuteTransaction(
                new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_hasta_teshis_grup { id = grup, grup_ismi = isim, grup_kodu = "I10.0" } }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new HastaTeshisGrupSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = grup });
            Assert.Equal("I10.0", ((ralsarel_tbl_hasta_teshis_grup)selected.SelectedByIdItem).grup_kodu);
            var all = (ObjectSelectAllResponse)new HastaTeshisGrupSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_hasta_teshis_grup>(), g => g.id == grup);

            string soyadi = "Tansiyon" + UniqueNumber();
            int hasta = NewPatient("Hatice", soyadi);
            var pair = new ralsarel_tbl_hasta_teshis_grup_eslestirme { teshis_grup_id = grup, hasta_id = hasta };
            // InsertItem takes an array here, so this insert handles a batch of pairs.
            var first = (ObjectInsertResponse)new HastaTeshisGrupEslestirmeInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new[] { pair } });
            Assert.True(first.IsTransactionSuccess);
            // The second insert repeats the same group and patient. It is expected to get the
            // existing row's id written into again, and to add no second row; the count of 1
            // confirms it.
            var again = new ralsarel_tbl_hasta_teshis_grup_eslestirme { teshis_grup_id = grup, hasta_id = hasta };
            new HastaTeshisGrupEslestirmeInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new[] { again } });
            Assert.Equal(pair.id, again.id);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup_eslestirme where teshis_grup_id = @p0", grup));

            var patients = (ObjectSelectByIdResponse)new HastaTeshisGrupEslestirmeSelectByGroupIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = grup });
            // The view gives the patient's name as first and last name joined by one space.
            // eklenme_tarihi is filled on insert, so it falls after yesterday.
            var row = Assert.Single((ralsarel_view_hasta_teshis_grup_eslestirme[])patients.SelectedByIdItem);
            Assert.Equal("Hatice " + soyadi, row.hasta_adi);
            Assert.True(row.eklenme_tarihi > DateTime.Today.AddDays(-1));
            var groups = (ObjectSelectByIdResponse)new HastaTeshisGrupEslestirmeSelectByHastaIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hasta });
            Assert.Equal(grup, Assert.Single((ralsarel_tbl_hasta_teshis_grup_eslestirme[])groups.SelectedByIdItem).teshis_grup_id);
            var allPairs = (ObjectSelectAllResponse)new HastaTeshisGrupEslestirmeSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(allPairs.SelectedAllItem.Cast<ralsarel_tbl_hasta_teshis_grup_eslestirme>(), p => p.id == pair.id);

            // Moved to another patient, then the group goes and takes its pairs along.
            int other = NewPatient("Başka", soyadi);
            // The same object, carrying its database id, is updated to point at another patient.
            pair.hasta_id = other;
            Assert.True(new HastaTeshisGrupEslestirmeUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = pair }).IsTransactionSuccess);
            Assert.Equal(other, Int("select hasta_id from ralsarel_tbl_hasta_teshis_grup_eslestirme where id = @p0", pair.id));
            // One group delete also takes its pairs: both counts below must be 0.
            Assert.True(new HastaTeshisGrupDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = grup }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup_eslestirme where teshis_grup_id = @p0", grup));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup where id = @p0", grup));

            // A single pair is deleted by its id.
            int grup2 = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values (@p0) returning id", isim + " 2");
            int pairId = Int("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1) returning id", grup2, hasta);
            Assert.True(new HastaTeshisGrupEslestirmeDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = pairId }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup_eslestirme where id = @p0", pairId));
        }

        /// <summary>
        /// This test asserts the IsTransactionSuccess flag of the select-all call, which the
        /// previous test only read items from.
        /// </summary>
        [Fact]
        public void AllDiagnosisGroupPairsAreListedAsASuccess()
        {
            // The rows are written with plain SQL, so only the listing transaction is under test.
            int grup = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values (@p0) returning id", "Astım " + UniqueNumber());
            int pairId = Int("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1) returning id",
                             grup, NewPatient("Nefes", "Darlığı" + UniqueNumber()));
            var allPairs = (ObjectSelectAllResponse)new HastaTeshisGrupEslestirmeSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.True(allPairs.IsTransactionSuccess);
            Assert.Contains(allPairs.SelectedAllItem.Cast<ralsarel_tbl_hasta_teshis_grup_eslestirme>(), p => p.id == pairId);
        }

        /// <summary>
        /// The ICD-10 pair and the follow-up row both use the object-id write-back pattern. Deletes
        /// differ by transaction: the ICD-10 pair is deleted by DeleteItem, the follow-up row by
        /// id.
        /// </summary>
        [Fact]
        public void Icd10PairsAndFollowUpValuesAreKeptPerPatient()
        {
            int hasta = NewPatient("Takip", "Edilen" + UniqueNumber());
            var icd = new ralsarel_tbl_icd10_hasta_eslestirme { hasta_id = hasta, icd10_id = 4210 };
            var inserted = (ObjectInsertResponse)new Icd10HastaEslestirmeInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = icd });
            // The insert is checked both by the flag and by the id written back into icd.
            Assert.True(icd.id > 0 && inserted.IsTransactionSuccess);
            icd.icd10_id = 4211;
            Assert.True(new Icd10HastaEslestirmUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = icd }).IsTransactionSuccess);
            var byId = (ObjectSelectByIdResponse)new Icd10HastaEslestirmeSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = icd.id });
            Assert.Equal(4211, ((ralsarel_tbl_icd10_hasta_eslestirme)byId.SelectedByIdItem).icd10_id);
            var byPatient = (ObjectSelectByIdResponse)new Icd10HastaEslestirmeSelectByHastaIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hasta });
            // A select by patient returns an array; exactly one pair exists for this fresh
            // patient.
            Assert.Equal(icd.id, Assert.Single((ralsarel_tbl_icd10_hasta_eslestirme[])byPatient.SelectedByIdItem).id);
            var allPairs = (ObjectSelectAllResponse)new Icd10HastaEslestirmeSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(allPairs.SelectedAllItem.Cast<ralsarel_tbl_icd10_hasta_eslestirme>(), p => p.id == icd.id && p.hasta_id == hasta && p.icd10_id == 4211);
            Assert.True(new Icd10HastaEslestirmeDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = icd }).IsTransactionSuccess);
            // The count by hasta_id shows the delete left no pair for the patient.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_icd10_hasta_eslestirme where hasta_id = @p0", hasta));

            // Blood pressure and pulse are stored as strings, so the checks below compare text
            // such as "80".
            var takip = new ralsarel_tbl_hasta_takip { hasta_id = hasta, tarih = new DateTime(2024, 5, 6), btansiyon = "13", ktansiyon = "8", nabiz = "72" };
            Assert.True(new HastaTakipInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = takip }).IsTransactionSuccess);
            takip.nabiz = "80";
            Assert.True(new HastaTakipUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = takip }).IsTransactionSuccess);
            var values = (ObjectSelectByIdResponse)new HastaTakipSelectByHastaIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hasta });
            // Single holds because this fresh patient has only this follow-up row. The updated
            // pulse shows the update reached the database.
            Assert.Equal("80", Assert.Single((ralsarel_tbl_hasta_takip[])values.SelectedByIdItem).nabiz);
            var one = (ObjectSelectByIdResponse)new HastaTakipSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = takip.id });
            Assert.Equal("13", ((ralsarel_tbl_hasta_takip)one.SelectedByIdItem).btansiyon);
            var all = (ObjectSelectAllResponse)new HastaTakipSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_hasta_takip>(), t => t.id == takip.id);
            Assert.True(new HastaTakipDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = takip.id }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hasta_takip where hasta_id = @p0", hasta));
        }

        /// <summary>
        /// resim_dosya is stored as text and is read back unchanged after a rename.
        /// </summary>
        [Fact]
        public void PatientPhotoIsAddedListedRenamedAndDeleted()
        {
            int hasta = NewPatient("Resim", "Sahibi" + UniqueNumber());
            var resim = new ralsarel_tbl_hasta_resim { hasta_id = hasta, resim_adi = "Reçete", resim_dosya = "iVBORw0KGgo=" };
            var inserted = (ObjectInsertResponse)new HastaResimInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = resim });
            // The insert writes resim_id back into resim, and the following steps use it.
            Assert.True(inserted.IsTransactionSuccess && resim.resim_id > 0);

            // The by-patient select has its own request and response types, with hasta_id in place
            // of the generic id.
            var list = (PatientImageResponse)new HastaResimSelectByHastaId().ExecuteTransaction(new PatientImageRequest { hasta_id = hasta });
            Assert.Equal("Reçete", Assert.Single(list.patientImage).resim_adi);
            var all = (ObjectSelectAllResponse)new HastaResimSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_hasta_resim>(), r => r.resim_id == resim.resim_id);

            resim.resim_adi = "Rapor";
            Assert.True(new HastaResimUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = resim }).IsTransactionSuccess);
            var selected = (ObjectSelectByIdResponse)new HastaResimSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = resim.resim_id });
            Assert.Equal("Rapor", ((ralsarel_tbl_hasta_resim)selected.SelectedByIdItem).resim_adi);
            // Renaming leaves the stored file text as it was.
            Assert.Equal("iVBORw0KGgo=", ((ralsarel_tbl_hasta_resim)selected.SelectedByIdItem).resim_dosya);

            // The delete needs only resim_id on a PatientImageObject.
            Assert.True(new HastaResimDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = new PatientImageObject { resim_id = resim.resim_id } }).IsTransactionSuccess);
            // After the patient's only photo is gone, the by-patient select reports failure. An
            // empty result counts as an unsuccessful transaction here.
            Assert.False(((PatientImageResponse)new HastaResimSelectByHastaId().ExecuteTransaction(new PatientImageRequest { hasta_id = hasta })).IsTransactionSuccess);
        }

        /// <summary>
        /// Inside the using block the user holds only the patient card's delete right. Add and
        /// update are then granted one at a time to show which right each transaction checks.
        /// </summary>
        [Fact]
        public void PatientPhotosAreAddedAndRenamedOnlyWithThePatientCardRights()
        {
            int hasta = NewPatient("Resim", "Yetkisi" + UniqueNumber());
            var resim = new ralsarel_tbl_hasta_resim { hasta_id = hasta, resim_adi = "Reçete", resim_dosya = "iVBORw0KGgo=" };
            using (OnlyPermission(new AuthenticationFunction { FunctionType = AuthenticationFunctionType.hasta_karti, OpDelete = true }))
            {
                // The refusal names the patient card's permission from the static lists the program builds at start.
                Tipler.BuildData();
                // The call goes through TransactionHelper.Execute, and with only the delete right
                // it comes back with AuthenticationSuccess false.
                Assert.False(TransactionHelper.Execute<HastaResimInsertTransaction>(new ObjectInsertRequest { InsertItem = resim }).AuthenticationSuccess);
                // The test relies on the patient card's entry being at index 0. Granting add on it
                // lets the same insert through.
                UserAuthentication.PageFunctionList[0].OpAdd = true;
                Assert.True(TransactionHelper.Execute<HastaResimInsertTransaction>(new ObjectInsertRequest { InsertItem = resim }).IsTransactionSuccess);

                resim.resim_adi = "Rapor";
                Assert.False(TransactionHelper.Execute<HastaResimUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = resim }).AuthenticationSuccess);
                // The object already carries "Rapor", but the refused update must leave the stored
                // name as "Reçete".
                Assert.Equal("Reçete", (string)Scalar("select resim_adi from ralsarel_tbl_hasta_resim where resim_id = @p0", resim.resim_id));
                UserAuthentication.PageFunctionList[0].OpUpdate = true;
                Assert.True(TransactionHelper.Execute<HastaResimUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = resim }).IsTransactionSuccess);
            }
        }
    }
}
