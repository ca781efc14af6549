/*
 * Exercises the ECP and Mediclaim prescription services through their transactions: adding and
 * updating a user at each service, fetching a site's prescription list, and converting single
 * prescriptions into sale requests. The constructor starts the shared support and fills the static
 * insurer-mapping lists if they are empty, since the conversion reads them. User names, doctor
 * numbers, protocol numbers and barcodes are built from RxServicesSupport.Run. Each converted
 * prescription takes its own offset from EcpActionId (+1, +2), so its action id differs from the
 * EcpActionId the list test searches for.
 */
using RALSAREL.Business.Transactions.ECP;
using RALSAREL.Business.Transactions.Mediclaim;
using RALSAREL.Common.BusinessMessages.ECP;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Entegration.ECP.Entegration.ECPService;
using System.Collections.Generic;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>The ECP and Mediclaim prescription services (stand-in): their users and the ECP prescription list.</summary>
    public class EosServicesTests
    {
        public EosServicesTests()
        {
            // xUnit builds a new instance for each test, so this start runs before every test,
            // while the Count check below calls BuildData only when the lists are empty.
            RxServicesSupport.Start();
            // The conversion maps the site to an insurer by the static lists the program builds at start.
            if (RALSAREL.Common.StaticData.Tipler.KurumEsleme.Count == 0)
                RALSAREL.Common.StaticData.Tipler.BuildData();
        }

        [Fact]
        public void AUserIsAddedThenUpdatedAtEachService()
        {
            string user = "ecp" + RxServicesSupport.Run;
            // One transaction both inserts and updates: a new name returns the added message, and
            // the same name sent again with another password returns the updated message.
            var ecp = new InsertUpdateUserTransaction().ExecuteTransaction(new ECPUserRequest { UserName = user, Password = "1" }) as ECPUserResponse;
            Assert.True(ecp.IsTransactionSuccess);
            Assert.Equal("Kullanıcı eklendi.", ecp.Message);
            ecp = new InsertUpdateUserTransaction().ExecuteTransaction(new ECPUserRequest { UserName = user, Password = "2" }) as ECPUserResponse;
            Assert.Equal("Kullanıcı güncellendi.", ecp.Message);

            // The Mediclaim service keeps its own users: the same name is new there.
            var mediclaim = new InsertUpdateMediclaimUserTransaction().ExecuteTransaction(new MediclaimUserRequest { UserName = user, Password = "1" }) as MediclaimUserResponse;
            Assert.True(mediclaim.IsTransactionSuccess);
            Assert.Equal("Kullanıcı eklendi.", mediclaim.Message);
        }

        [Fact]
        public void ThePrescriptionsOfTheSiteComeAsSalesForAKnownUserOnly()
        {
            // The return value is discarded; the call is made for its effect before the service is
            // read, as in the first conversion test.
            RxServicesSupport.ProductId();
            string user = "rx" + RxServicesSupport.Run;
            var request = new ECPGetReceteRequest { SiteId = "TOBB", StartDate = RxServicesSupport.EcpDate.Date, EndDate = RxServicesSupport.EcpDate.Date };
            // The saved user name and password match the user registered further down with
            // password s39, so before that registration the service is queried for a user it does
            // not know.
            TestSupport.SaveSettings("ecp_kullanici_adi", user, "ecp_sifre", "s39");

            // An unknown user is not an error here: the transaction still reports success, and
            // ReceteList is simply empty.
            var unknown = new GetReceteListTransaction().ExecuteTransaction(request) as ECPGetReceteResponse;
            Assert.True(unknown.IsTransactionSuccess);
            Assert.Empty(unknown.ReceteList);

            new InsertUpdateUserTransaction().ExecuteTransaction(new ECPUserRequest { UserName = user, Password = "s39" });
            var list = new GetReceteListTransaction().ExecuteTransaction(request) as ECPGetReceteResponse;
            Assert.True(list.IsTransactionSuccess);
            // The site's list may hold other prescriptions, but exactly one must have islem_no
            // equal to EcpActionId written as text, or Assert.Single fails.
            var recete = Assert.Single(list.ReceteList, r => r.SatisRequest.SatisRecete.islem_no == RxServicesSupport.EcpActionId.ToString());
            Assert.Equal("P" + RxServicesSupport.Run, recete.SatisRequest.SatisRecete.protokol_no);
        }

        [Fact]
        public void APrescriptionWhoseOnlyLineIsPaidByThePharmacyDiscountIsConverted()
        {
            RxServicesSupport.ProductId();
            string tarih = RxServicesSupport.EcpDate.ToString("dd.MM.yyyy HH:mm:ss");
            // The single drug line costs the foundation 0 and the patient 0 and carries a Discount
            // of "5", so the whole amount is the pharmacy discount; every amount is given as a
            // string.
            var recete = new clsReturnGetRecipe
            {
                _ActionID = RxServicesSupport.EcpActionId + 1, _ActionDate = tarih, _CurrentStep = 1, _SiteID = "TOBB", _TCID = "10000000146", _PatientNo = 5501,
                _PatientName = "Ayşe Deniz Yılmaz", _DrNo = "D" + RxServicesSupport.Run, _PrescriptionDate = tarih, _DrugGivenDate = tarih,
                returnDrugs = new List<clsReturnDrug> { new clsReturnDrug { _Barcode = RxServicesSupport.Barcode, _DataMatrix = "", _Amount = "1", _FoundationCost = "0", _PatientCost = "0", _Discount = "5" } }
            };

            // ConvertRX is called directly on one prescription, with no service call and no saved
            // settings.
            var donusen = GetReceteListTransaction.ConvertRX(recete);
            Assert.NotNull(donusen);
            // The line's discount of "5" becomes 5m in ecz_indirim_tutari, and the patient's share
            // stays 0m because _PatientCost is 0.
            Assert.Equal(5m, donusen.SatisRequest.SatisRecete.ecz_indirim_tutari);
            Assert.Equal(0m, donusen.SatisRequest.SatisRecete.hasta_katilim_payi);
        }

        [Fact]
        public void ADrugNotInTheCatalogueIsAddedAndItsLineTakesTheNewProduct()
        {
            string tarih = RxServicesSupport.EcpDate.ToString("dd.MM.yyyy HH:mm:ss");
            // A barcode made from "8690" and the run value, which the catalogue is expected not to
            // hold yet.
            string barkod = "8690" + RxServicesSupport.Run;
            var recete = new clsReturnGetRecipe
            {
                _ActionID = RxServicesSupport.EcpActionId + 2, _ActionDate = tarih, _CurrentStep = 1, _SiteID = "TOBB", _TCID = "10000000146", _PatientNo = 5501,
                _PatientName = "Ayşe Deniz Yılmaz", _DrNo = "D" + RxServicesSupport.Run, _PrescriptionDate = tarih, _DrugGivenDate = tarih,
                returnDrugs = new List<clsReturnDrug> { new clsReturnDrug { _Barcode = barkod, _Material = "YENI ILAC", _DataMatrix = "", _Amount = "1", _FoundationCost = "36.48", _PatientCost = "9.12" } }
            };

            // SatisIslemiYap takes a head holding one prescription and must return exactly one
            // converted sale, whose single line then names the product it settled on.
            var donusen = Assert.Single(GetReceteListTransaction.SatisIslemiYap(new clsReturnRecipeHead { returnReceipes = new List<clsReturnGetRecipe> { recete } }));
            var kalem = Assert.Single(donusen.SatisRequest.SatisKalemler).SatisKalemBilgi;
            // Leading zeros are trimmed from the stored urun_barkod before the comparison, so a
            // zero-padded barcode still matches; the product's name must equal the line's
            // _Material.
            Assert.Equal("YENI ILAC", TestSupport.Scalar("select urun_adi from ralsarel_tbl_mustahzar_temel where urun_id = @p0 and ltrim(urun_barkod, '0') = @p1", kalem.urun_id, barkod));
        }
    }
}
