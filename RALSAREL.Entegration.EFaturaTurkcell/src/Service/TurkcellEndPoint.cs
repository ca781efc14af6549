/*
 * Collects the relative paths of the REST service, grouped into outgoing, incoming, draft and
 * e-archive invoices, invoice responses, registered users, lookup lists and draft deletion.
 * TurkcellRestService fills the {0} and {1} slots with string.Format or appends a query string. It
 * then hands the path to the helper along with its client, whose BaseAddress comes from
 * configuration.
 */
namespace RALSAREL.Entegration.EFaturaTurkcell.Service
{
    /// <summary>
    /// Every member is a const string, so its value is copied into each referencing assembly at
    /// compile time, and changing one needs those callers rebuilt.
    /// </summary>
    public class TurkcellEndPoint
    {
        public const string GidenEFaturaPostUBL = "/v2/outboxinvoice";
        /// <summary>
        /// GidenEFaturaPutUBL sends to this path through MakePostRequest, so the request goes out
        /// as POST.
        /// </summary>
        public const string GidenEFaturaPutUBL = "/v1/outboxinvoice/{0}";
        public const string GidenEFaturaUpdateStatus = "/v2/outboxinvoice/updatestatuslist";
        public const string GidenEFaturaGetStatus = "/v2/outboxinvoice/{0}/status";
        public const string GidenEFaturaGetInvoiceReason = "/v1/outboxinvoice/invoicereason/{0}";
        public const string GidenEFaturalarListe = "/v2/outboxinvoice/withnulllocalreferences";
        /// <summary>
        /// The second slot takes the isStandartXslt bool, which string.Format writes as True or
        /// False: id abc and true give /v2/outboxinvoice/abc/pdf/True.
        /// </summary>
        public const string GidenEFaturaGetPDF = "/v2/outboxinvoice/{0}/pdf/{1}";
        public const string GidenEFaturaGetUBL = "/v2/outboxinvoice/{0}/ubl";
        public const string GidenEFaturaGetHTML = "/v2/outboxinvoice/{0}/html/{1}";
        /// <summary>
        /// Callers append an optional query string directly after list, so that string must bring
        /// its own leading question mark.
        /// </summary>
        public const string GidenEFaturaGetList = "/v1/outboxinvoice/list";

        public const string GelenEFaturaGetStatus = "/v2/inboxinvoice/{0}/status";
        public const string GelenEFaturaGetUBL = "/v2/inboxinvoice/{0}/ubl";
        public const string GelenEFaturaGetPDF = "/v2/inboxinvoice/{0}/pdf/{1}";
        public const string GelenEFaturaGetZIP = "/v2/inboxinvoice/{id}/ubl";
        public const string GelenEFaturaGetHTML = "/v2/inboxinvoice/{0}/html/{1}";
        public const string GelenEFaturaPutIsNewFlag = "/v1/inboxinvoice/updateisnew";
        public const string GelenEFaturaGetList = "/v1/inboxInvoice/list";
        /// <summary>
        /// Both values are formatted in without URL escaping: ids abc and isRead false give
        /// ...?ids=abc&amp;isRead=False.
        /// </summary>
        public const string GelenEFaturaReadAs = "/v1/inboxinvoice/readunreadinvoicelist?ids={0}&isRead={1}";

        /// <summary>
        /// TaslakEFaturaGetList always appends its query parameter to this path.
        /// </summary>
        public const string TaslakEFaturaGetList = "/v1/outboxinvoice/draftlist";

        public const string eArsivPostUBL = "/v2/earchive";
        public const string eArsivPutUBL = "/v2/earchive/{0}";
        public const string eArsivGetStatus = "/v2/earchive/{0}/status";
        public const string eArsivGetList = "/v1/earchive/list";
        public const string eArsivGetPDF = "/v2/earchive/{0}/pdf/{1}";
        public const string eArsivGetHTML = "/v2/earchive/{0}/html/{1}";
        public const string eArsivGetUBL = "/v2/earchive/{0}/ubl";
        public const string eArsivlarListe = "/v2/earchive/withnulllocalreferences";
        public const string eArsivlarGetEMailDetail = "/v1/earchive/getmaildetail";
        public const string eArsivlarRetryInvoiceMailForError = "/v1/earchive/retryinvoicemail/{0}";
        public const string eArsivCancelInvoice = "/v1/earchive/cancelinvoice";
        public const string eArsivRetryInvoiceMail = "/v1/earchive/retryinvoicemail";


        public const string GelenTicariFaturaCevapGet = "/v1/invoiceresponse/getbyinvoiceid/{0}";
        public const string GelenTicariFaturaCevapPost = "/v1/invoiceresponse";
        public const string GelenTicariFaturaCevapPutRetryInvoice = "/v1/invoiceresponse/retryinvoiceresponselist";

        public const string GibUserZipList = "/v2/gibuser/recipient/zip";
        /// <summary>
        /// Same path as GidenEFaturaGetList.
        /// </summary>
        public const string GibUserEFaturaGidenList = "/v1/outboxinvoice/list";
        public const string GibUserArsivList = "/v2/earchive/gibuserlist";
        public const string GibUserWithTCKNorVKN = "/v1/gibuser/getuser?identifier={0}";
        public const string GibUserKontrolWithTCKNorVKN = "/v1/dashboard/searchCustomer?Identifier={0}";


        public const string UnitCodeList = "/v1/staticlist/unit";
        public const string CountryList = "/v1/staticlist/country";
        public const string TaxOfficeList = "/v1/staticlist/taxoffice";
        public const string TaxTypeCodeList = "/v1/staticlist/taxtypecode";
        public const string WithholdingList = "/v1/staticlist/withholding";
        public const string TaxExemptionReasonList = "/v1/staticlist/taxexemptionreason";

        public const string GetPrefixList = "/v1/prefixrelation/getprefixlist";
        public const string GetCustomerInfo = "/v1/efaturacustomerdetail";

        public const string EFaturaTaslakSil = "/v2/outboxinvoice/deleteByIds";
        /// <summary>
        /// EArsivTaslakSil sends a request body to this path with PUT.
        /// </summary>
        public const string EArsivTaslakSil = "/v1/earchive/cancel";

        /// <summary>
        /// Has no slot: GetUserAliases concatenates the identifier after the equals sign.
        /// </summary>
        public const string GetUserAliases = "/v1/gibuser/getuseraliases/?identifier=";


    }
}
