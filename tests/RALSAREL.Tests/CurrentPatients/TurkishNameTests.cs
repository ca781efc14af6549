/*
 * Checks that lookups written in capitals find rows stored in mixed case with Turkish letters. It
 * covers the patient surname filter, the doctor and institution name searches, and the list of
 * duplicate cards. Every row made here ends with the same UniqueNumber suffix, so each check sees
 * only this test's rows.
 */
using System.Linq;
using RALSAREL.Business.Transactions.CariBirlestir;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CurrentPatients.CurrentPatientsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>Names with Turkish letters, looked up in capitals as the user types them, under Turkish case rules.</summary>
    public class TurkishNameTests
    {
        public TurkishNameTests()
        {
            TestSupport.ConnectDatabase();
        }

        [Fact]
        public void NamesWithTurkishLettersAreFoundInCapitals()
        {
            string n = UniqueNumber().ToString();
            int[] kervanci = { NewPatient("Ayşe", "Kervancı" + n), NewPatient("Işıl", "Kervancı" + n) };
            var bySurname = (HastaSelectFilteredResponse)new PatientCurrentSelectFilteredTransaction().ExecuteTransaction(new HastaSelectFilteredRequest { soyadi = "KERVANCI" + n });
            Assert.Equal(kervanci, bySurname.hastaList?.Select(h => h.id).OrderBy(id => id));

            int doktor = Int("insert into ralsarel_tbl_cari_doktor (adi, soyadi) values ('Zerrin', @p0) returning id", "Yalçın" + n);
            // The first name is sent with a trailing space and a dotted capital İ, which must
            // lower to plain i to match "Zerrin".
            var byName = (ObjectSelectAllResponse)new DoktorSelectByNameTransaction().ExecuteTransaction(new DoktorSelectFilteredRequest { adi = "ZERRİN ", soyadi = "YALÇIN" + n });
            Assert.Equal(new[] { doktor }, byName.SelectedAllItem?.Cast<ralsarel_tbl_cari_doktor>().Select(d => d.id));

            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Anadolu Sigorta Sağlık " + n);
            var institution = (KurumSelectByNameResponse)new WarehouseCurrentSelectByNameTransaction().ExecuteTransaction(new KurumSelectByNameRequest { kurumAdi = "ANADOLU SİGORTA SAĞLIK " + n });
            Assert.Equal(kurum, institution.kurum_bilgi.id);

            int[] husnu = { NewPatient("Hüsnü", "Çelikkol" + n), NewPatient("HÜSNÜ", "ÇELİKKOL" + n) };
            // The same name written once in mixed case and once in capitals must be listed as
            // duplicates, in creation order, because husnu is compared without sorting.
            var duplicates = (HastaCokluKayitSelectAllResponse)new HastaCokluKayitSelectAllTransaction().ExecuteTransaction(new HastaCokluKayitSelectAllRequest { FiltreTipi = true });
            Assert.Equal(husnu, duplicates.HastaListesi.Where(h => h.soyadi.EndsWith(n)).Select(h => h.id));
        }
    }
}
