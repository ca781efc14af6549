/*
 * Helpers shared by the e-invoice transactions. GetUserInfo turns a warehouse id into integration
 * credentials (user name, password and pharmacy code) read from that warehouse's stored record.
 * For some ids it also sets the source company on the detail request it is given. GetFaturaTipi
 * sorts a bill type string into one of two purchase kinds.
 */
using RALSAREL.Business.Transactions.Commercial.Current.Warehouse;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    /// <summary>
    /// Carries the credentials and pharmacy code that GetUserInfo copies from a warehouse record,
    /// for use in outgoing bill requests.
    /// </summary>
    public class BillEntegrationUserInfo
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string PharmCode { get; set; }
    }
    public class EFaturaHelper
    {
        #region Constants
        /// <summary>
        /// Bill type strings that GetFaturaTipi treats as EDepoAlis. The input is upper-cased
        /// before lookup, so entries here must stay upper case.
        /// </summary>
        private static readonly List<string> EDepoAlimFaturaTipleri = new List<string>
        {
            "NORMAL",
            "IF",
            "AF",
            "ALIM"
        };


        /// <summary>
        /// Warehouse ids compared against the switch in GetUserInfo. Ids with no case there, such
        /// as CS_AS_ID or CS_SELCUK_ID, leave SourceCompany unchanged but still get credentials.
        /// </summary>
        public const int CS_EDAK_ID = 22;
        public const int CS_DILEK_ID = 23;
        public const int CS_ALLIANCE_ID = 24;
        public const int CS_AS_ID = 25;
        public const int CS_SELCUK_ID = 26;
        public const int CS_ISKOOP_ID = 27;
        public const int CS_GALENOS_ID = 28;
        public const int CS_NEVZAT_ID = 59;
        public const int CS_BAHAR_ID = 53;
        public const int CS_NAZLI_ID = 55;
        public const int CS_ZIRVE_ID = 54;
        public const int CS_ALSAT_ID = 56;
        public const int CS_BEK_ID = 60;
        public const int CS_GEK_ID = 62;
        public const int CS_PHARMEDICA_ID = 72;
        public const int CS_DENGE_ID = 73;
        public const int CS_EGAS_ID = 74;
        public const int CS_AVANTAJ_ID = 83;
        public const int CS_GEKIKTISADI_ID = 90;

        #endregion

        /// <summary>
        /// Changes DetailRequest as a side effect, so callers must pass the same request object
        /// they will send on. An id with no case, for example 25, leaves SourceCompany at its
        /// previous value. The warehouse lookup runs with a fresh empty header. If no record comes
        /// back, SelectedByIdItem casts to null and reading its fields throws.
        /// </summary>
        public static BillEntegrationUserInfo GetUserInfo(int Warehouse, BillDetailRequest DetailRequest)
        {
            switch (Warehouse)
            {
                case CS_EDAK_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.EDAK;
                    break;
                case CS_DILEK_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.DILEK;
                    break;
                case CS_ALLIANCE_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.ALLIANCE;
                    break;
                case CS_ISKOOP_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.ISKOOP;
                    break;
                case CS_BEK_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.BEK;
                    break;
                case CS_GEK_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.GEK;
                    break;
                case CS_AVANTAJ_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.AVANTAJ;
                    break;
                case CS_GEKIKTISADI_ID:
                    DetailRequest.SourceCompany = PharmacyWareHouses.GEKIKTISADI;
                    break;
                default:
                    break;
            }
            ObjectSelectByIdRequest objSelectReq = new ObjectSelectByIdRequest();
            objSelectReq.id = Warehouse;

            var objSelectTrans = new WarehouseCurrentSelectByIdTransaction();
            objSelectReq.Header = new BusinessRequestHeader();
            var objSelectRes = objSelectTrans.ExecuteTransaction(objSelectReq) as ObjectSelectByIdResponse;

            ralsarel_tbl_cari_depo objWarehouse = objSelectRes.SelectedByIdItem as ralsarel_tbl_cari_depo;

            return new BillEntegrationUserInfo
            {
                Username = objWarehouse.kullaniciadi,
                Password = objWarehouse.sifre,
                PharmCode = objWarehouse.eczanekodu
            };
        }

        /// <summary>
        /// Because the input is upper-cased first, "alim" and "ALIM" both give EDepoAlis, and any
        /// value not in the list gives AllianceAlis. A null faturaTipi throws on ToUpperInvariant.
        /// </summary>
        public static ProjectEnums.AlisFaturaTipleri GetFaturaTipi(string faturaTipi)
        {
            if (EDepoAlimFaturaTipleri.Contains(faturaTipi.ToUpperInvariant()))
            {
                return ProjectEnums.AlisFaturaTipleri.EDepoAlis;
            }
            else
            {
                return ProjectEnums.AlisFaturaTipleri.AllianceAlis;
            }
        }
    }
}
