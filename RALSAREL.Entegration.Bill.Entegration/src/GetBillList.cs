/*
 * Routes a bill-list request to a getter module picked by ModuleSelector and returns its response.
 * For the ECZANEPARTICIPATIONS and MOCKEYS sources it first sets ServiceVer to 1 when the whole
 * filter range lies on or after that source's cutoff, changing the request in place. A null
 * request or no matching module yields null.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Bill.Entegration;

namespace RALSAREL.Entegration.Bill.Entegration
{
    public class GetBillList
    {
        public static BillListResponse ExecuteTransaction(BillListRequest Request)
        {
            if (Request == null) return null;

            /// RALSAREL DATA Source kodlarýna response olarak VER1 dönmesi için
            /// RALSAREL DATA Source Ecza depolarýnda 01.04.2016 sonrasý için ver2 den almayý kaldýr.
            if (Request.SourceCompany == PharmacyWareHouses.ECZANEPARTICIPATIONS)
            {
                System.DateTime MockIlkAcilisAyarlaTarihi = new System.DateTime(2016, 04, 01);
                // Both bounds must pass, so a range that starts before the cutoff and ends after
                // it keeps the caller's ServiceVer.
                if (Request.Filter.StartDate >= MockIlkAcilisAyarlaTarihi && Request.Filter.EndDate >= MockIlkAcilisAyarlaTarihi)
                    Request.ServiceVer = 1;
            }



            if (Request.SourceCompany == PharmacyWareHouses.MOCKEYS)
            {
                System.DateTime MockIlkAcilisAyarlaTarihi = new System.DateTime(2019, 06, 01);
                if (Request.Filter.StartDate >= MockIlkAcilisAyarlaTarihi && Request.Filter.EndDate >= MockIlkAcilisAyarlaTarihi)
                    Request.ServiceVer = 1;
            }


            Common.Objects.Commercial.Bill.BaseBillListGetter Getter = ModuleSelector.GetBillListerModule(Request);
            if (Getter == null) return null;


            return Getter.ExecuteTransaction(Request);
        }
    }
}
