using System.Net.Http;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Request
{
    /// <summary>
    /// TurkcellGidenEFaturaPostUBLRequest isimli  Request class'ımız.
    /// </summary>
    public class TurkcellGidenEFaturaPostUBLRequest : TurkcellBaseRequest
    {
        #region SCHEMA
        /// <summary>
        /// Boş bırakılırsa InvoiceId in id field'ına z1k16g06-233r-4zb6-863x-4590cc7168ff format'ı ile veritabanındaki 
        /// id gönderilecektir. Eğer rasgele guid üretilmesini isterseniz guid formatında rasgele değer bırakabilirsiniz. 
        /// Otomatik üretilen guid her seferinde unique olacaktır.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// TurkcellGidenEFaturaPostUBLRequest - invoiceFile isimli nesnemizin public get set özelliği...
        /// </summary>
        public MultipartFormDataContent invoiceFile { get; set; }

        /// <summary>
        /// 1 or 2 --> ExchangeApp apptype is 2, others has 1
        /// </summary>
        public int appType { get; set; }

        /// <summary>
        /// 1 if you want fatura is sent by tkninvoice , 0 if you dont want fatura is sent by tkninvoice
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// TurkcellGidenEFaturaPostUBLRequest - localReferenceId isimli nesnemizin public get set özelliği...
        /// </summary>
        public string localReferenceId { get; set; }

        /// <summary>
        /// Use this parameter only when you have your own paragon_letter number. It is at most 16 characters.
        /// </summary>
        public string prefix { get; set; }

        /// <summary>
        /// TurkcellGidenEFaturaPostUBLRequest - useManualInvoiceId isimli nesnemizin public get set özelliği...
        /// </summary>
        public bool useManualInvoiceId { get; set; } 

        /// <summary>
        /// TurkcellGidenEFaturaPostUBLRequest - xsltCode isimli nesnemizin public get set özelliği...
        /// </summary>
        public string xsltCode { get; set; }

        /// <summary>
        /// "checkLocalReferenceId": true,
        /// </summary>
        public bool? checkLocalReferenceId { get; set; }

        /// <summary>
        /// TurkcellGidenEFaturaPostUBLRequest - targetAlias isimli nesnemizin public get set özelliği...
        /// </summary>
        public string targetAlias { get; set; }

        /// <summary>
        /// TurkcellGidenEFaturaPostUBLRequest - useFirstAlias isimli nesnemizin public get set özelliği...
        /// </summary>
        public bool useFirstAlias { get; set; }

        #endregion
    }
}
