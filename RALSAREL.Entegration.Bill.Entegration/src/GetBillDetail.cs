/*
 * Routes a bill-detail request to a getter module picked by ModuleSelector and returns that
 * module's response. Before picking, it sets ServiceVer to 1 for the ECZANEPARTICIPATIONS and
 * MOCKEYS sources when a selected bill falls on or after that source's cutoff, changing the
 * request in place. A null request or no matching module yields null.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Bill.Entegration;
using System.Linq;

namespace RALSAREL.Entegration.Bill.Entegration
{
    public class GetBillDetail
    {
        public static BillDetailResponse ExecuteTransaction(BillDetailRequest Request)
        {
            if (Request == null) return null;

            /// RALSAREL DATA Source kodlarýna response olarak VER1 dönmesi için
            /// RALSAREL DATA Source Ecza depolarýnda 01.04.2016 sonrasý için ver2 den almayý kaldýr.
            if (Request.SourceCompany == PharmacyWareHouses.ECZANEPARTICIPATIONS)
            {
                System.DateTime MockIlkAcilisAyarlaTarihi = new System.DateTime(2016, 04, 01);
                // One qualifying bill is enough: of three selected bills, one on or after the
                // cutoff forces version 1. If none qualifies, the caller's ServiceVer stays as it
                // was.
                if ((from x in Request.SelectedBills where x.FaturaBasligi.fatura_tarih >= MockIlkAcilisAyarlaTarihi select x).Count() > 0)
                    Request.ServiceVer = 1;
            }


            if (Request.SourceCompany == PharmacyWareHouses.MOCKEYS)
            {
                System.DateTime MockIlkAcilisAyarlaTarihi = new System.DateTime(2019, 06, 01);
                if ((from x in Request.SelectedBills where x.FaturaBasligi.fatura_tarih >= MockIlkAcilisAyarlaTarihi select x).Count() > 0)
                    Request.ServiceVer = 1;
            }


            Common.Objects.Commercial.Bill.BaseBillDetailGetter Getter = ModuleSelector.GetBillDetailModule(Request);
            if (Getter == null) return null;


            return Getter.ExecuteTransaction(Request);
        }
    }
}
