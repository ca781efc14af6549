using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    /// <summary>
    /// Common response shape. SourceCompany echoes the warehouse that was queried. A true
    /// HasServiceErrorMessage means ServiceErrorMessage holds the reason, for example wrong login
    /// details.
    /// </summary>
    public abstract class BaseBillResponse
    {
        protected BaseBillResponse() { }

        /// <summary>
        /// Faturaların sorgulandığı kaynak depo.
        /// </summary>
        public PharmacyWareHouses SourceCompany { get; set; }

        /// <summary>
        /// Servis sorgusu sırasında sistemsel bir hata olup oluşmadığı.
        /// Örn. Login Bilgileri Yanlış gibi.
        /// </summary>
        public bool HasServiceErrorMessage { get; set; }

        /// <summary>
        /// Eğer Sistemsel bir hata varsa dönen ifade.
        /// </summary>
        public string ServiceErrorMessage { get; set; }
    }

    /// <summary>
    /// ServiceRunTime and MappingRunTime are doubles holding elapsed time for the service call and
    /// for the mapping step.
    /// </summary>
    public class BillDetailResponse : BaseBillResponse
    {
        /// <summary>
        /// Detayı sorgulanmış faturalar.
        /// </summary>
        public List<BillItem> SelectedBillList { get; set; }

        /// <summary>
        /// Servis sorgu ve oluşturma zamanı
        /// </summary>
        public double ServiceRunTime { get; set; }

        /// <summary>
        /// Eşleştirme Zamanı
        /// </summary>
        public double MappingRunTime { get; set; }

    }

    /// <summary>
    /// Bills is an array, not a list, so callers cannot add to it in place.
    /// </summary>
    public class BillListResponse : BaseBillResponse
    {
        public BillListResponse() { }

        /// <summary>
        /// Fatura Listesi
        /// </summary>
        public BillItem[] Bills { get; set; }

        /// <summary>
        /// Servis sorgusu sırasında sistemsel bir hata olup oluşmadığı.
        /// Örn. depoya bağlanılamadı, upload adresi bulunamadı
        /// vb. gibi
        /// </summary>
        public bool HasServiceError { get; set; }

        /// <summary>
        /// Eğer Sistemsel bir hata varsa dönen ifade.
        /// </summary>
        public string ServiceErrorText { get; set; }
    }
}
