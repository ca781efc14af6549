using RALSAREL.Common.StaticData;
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services
{
    /// <summary>
    ///  E- Faturalarda sorgulama yapmak için ilgili parametreler içeren model
    /// </summary>
    public class EInvoiceQueryRequest
    {
        /// <summary>
        ///  E- Fatura Turu içeren invoice type
        /// </summary>
        public EFaturaTuru InvoiceType { get; set; }

        /// <summary>
        /// E- Fatura id bilgisi
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        /// E- Fatura tarih aralıkları için
        /// </summary>
        public EFaturaTarihTuru DateType { get; set; }

        /// <summary>
        /// Başlangıç Tarihi
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Bitiş Tarihi
        /// </summary>
        public DateTime EndDate { get; set; }


        /// <summary>
        /// Gelen giden e-faturalar
        /// </summary>
        public EFaturaYonu Direction { get; set; }
    }
}
