using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    /// <summary>
    /// The protected constructor means only derived request types can be created. Every warehouse
    /// call carries SourceCompany and ServiceVer.
    /// </summary>
    public abstract class BaseBillRequest
    {
        protected BaseBillRequest() { }

        /// <summary>
        /// Faturaları çekilen depo.
        /// </summary>
        public PharmacyWareHouses SourceCompany { get; set; }
        /// <summary>
        /// ServiceVer is a public field, not a property. Code that reflects over properties only,
        /// such as property-based binding, will not see it.
        /// </summary>
        public int ServiceVer;
    }

    /// <summary>
    /// Asks for details of bills already returned by a list query. SelectedBills holds those
    /// BillItem entries, and the detail result is written to XmlFilePath.
    /// </summary>
    public class BillDetailRequest : BaseBillRequest
    {
        /// <summary>
        /// Detays sorgulanacak fatura gölgesi listesi.
        /// </summary>
        public List<BillItem> SelectedBills { get; set; }

        /// <summary>
        /// Entegrasyon üzerinde sorgulama yapan eczane.
        /// Kullanıcı Adı.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Entegrasyon üzerinde sorgulama yapan eczane.
        /// Şifre.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Fatura detaylarının sorgulanacağı eczanenin,
        /// depo üzerindeki numarası.
        /// </summary>
        public string PharmCode { get; set; }

        /// <summary>
        /// Fatura detayının kaydedileceği alan.
        /// </summary>
        public string XmlFilePath { get; set; }
    }

    /// <summary>
    /// Asks a warehouse for the invoice list of one pharmacy. Filter narrows it by date range and
    /// by invoice kind. The branch, tracking and invoice number fields narrow it further.
    /// </summary>
    public class BillListRequest : BaseBillRequest
    {
        /// <summary>
        /// Kullanıcı Adı
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Şifre
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Eczaneye ait Depo Kodu
        /// </summary>
        public string PharmCode { get; set; }

        /// <summary>
        /// Filtreleme seçenekleri
        /// </summary>
        public BillListRequestFilters Filter { get; set; }
        public string SubeAdi { get; set; }
        public string SubeKodu { get; set; }
        public string TakipNo { get; set; }
        public string FaturaNo { get; set; }
        public string XmlFilePath { get; set; }
        /// <summary>
        /// When true, return invoices are left out of the list. This is separate from the
        /// IadeFaturaGoster flag in Filter.
        /// </summary>
        public bool IadeFaturalariniYoksay { get; set; }

        public string GlnNo { get; set; }
    }

    /// <summary>
    /// Each bool switches one invoice kind on in the result. If every flag is false, no kind is
    /// requested.
    /// </summary>
    public class BillListRequestFilters
    {
        /// <summary>
        /// Faturaların sorgulanması için başlangıc tarihi.
        /// </summary>
        public System.DateTime StartDate { get; set; }

        /// <summary>
        /// Faturaların sorgulanması için bitiş tarihi.
        /// </summary>
        public System.DateTime EndDate { get; set; }

        /// <summary>
        /// Fatura gösterilsin mi?
        /// </summary>
        public bool FaturaGoster { get; set; }

        /// <summary>
        /// İade Fatura gösterilsin mi?
        /// </summary>
        public bool IadeFaturaGoster { get; set; }

        /// <summary>
        /// İptal Fatura Gösterilsin mi?
        /// </summary>
        public bool FaturaIptalGoster { get; set; }

        /// <summary>
        /// İade Iptal Fatura Gösterilsin mi?
        /// </summary>
        public bool IadeFaturaIptalGoster { get; set; }
    }
}
