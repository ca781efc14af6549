/*
 * Messages for e-invoice integration rows: fetching one row or a list, checking a unique code,
 * inserting, updating, writing the provider's answer, and reading the last document id for a
 * prefix. Rows travel as ralsarel_tbl_efatura_entegration. The answer request picks its target row
 * by invoice number and type. Only [DataMember] members are serialized.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon
{
    /// <summary>
    /// Looks up e-invoice integration rows: by number and type, by id (FaturaId with FaturaTipi), by
    /// relation code, or by status and date range; each transaction reads the fields it needs.
    /// </summary>
    [DataContract]
    public class EInvoiceEntegrationGetInvoiceRequest : BaseBusinessRequest
    {
        [DataMember]
        public string FaturaNo { get; set; }
        /// <summary>
        /// The value-type fields can never be null. A lookup by number therefore leaves FaturaId,
        /// FaturaDurumu and the dates at 0 and DateTime.MinValue, so these fields alone do not show
        /// which lookup was meant.
        /// </summary>
        [DataMember]
        public int FaturaTuru { get; set; }
        [DataMember]
        public int FaturaId { get; set; }
        [DataMember]
        public int FaturaTipi { get; set; }
        [DataMember]
        public string RelationCode { get; set; }
        [DataMember]
        public int FaturaDurumu { get; set; }
        /// <summary>
        /// The range bounds are plain DateTime values and are DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime FaturaBaslangicTarihi { get; set; }
        [DataMember]
        public DateTime FaturaBitisTarihi { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationGetInvoiceResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Holds both a single row and a list; which one is filled depends on the lookup that was
        /// called.
        /// </summary>
        [DataMember]
        public ralsarel_tbl_efatura_entegration TblEfaturaEntegration { get; set; }
        [DataMember]
        public List<ralsarel_tbl_efatura_entegration> TblEfaturaEntegrationList { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationCheckInvoiceRequest : BaseBusinessRequest
    {
        /// <summary>
        /// A DataMember without a Name keeps the member name, so the serialized names stay
        /// unique_code and invoice_number as written.
        /// </summary>
        [DataMember]
        public string unique_code { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationCheckInvoiceResponse : BaseBusinessResponse
    {
        [DataMember]
        public string invoice_number { get; set; }
    }

    /// <summary>
    /// Saves an integration row (EInvoiceInfo) for the invoices in FaturaIdList; the response returns
    /// the row with its new id.
    /// </summary>
    [DataContract]
    public class EInvoiceEntegrationInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_efatura_entegration EInvoiceInfo { get; set; }
        [DataMember]
        public int EDonusumTipi { get; set; }
        /// <summary>
        /// A null list is serialized as null, not as an empty list.
        /// </summary>
        [DataMember]
        public List<int> FaturaIdList { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_efatura_entegration EInvoiceInfo { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_efatura_entegration EFaturaBilgi { get; set; }
        [DataMember]
        public string LogDescription { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationUpdateResponse : BaseBusinessResponse
    {
    }

    /// <summary>
    /// Writes the provider's answer (code, explanation, cause, status) on the row of number and type.
    /// </summary>
    [DataContract]
    public class EInvoiceEntegrationUpdateResponseRequest : BaseBusinessRequest
    {
        /// <summary>
        /// A DataMember without a Name keeps the leading underscore in the serialized names of all
        /// six members.
        /// </summary>
        [DataMember]
        public string _response_code { get; set; }
        [DataMember]
        public string _response_explanation { get; set; }
        [DataMember]
        public string _response_cause { get; set; }
        /// <summary>
        /// The status is an int, while the provider's answer fields are strings; _fatura_no
        /// together with _fatura_turu picks the row.
        /// </summary>
        [DataMember]
        public int _fatura_durum { get; set; }
        [DataMember]
        public string _fatura_no { get; set; }
        [DataMember]
        public int _fatura_turu { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationUpdateResponseResponse : BaseBusinessResponse
    {
    }

    [DataContract]
    public class EInvoiceEntegrationGetDocumentIDRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The prefix whose last used document id is requested; the id comes back as a string in
        /// lastDocumentID.
        /// </summary>
        [DataMember]
        public string prefix { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationGetDocumentIDResponse : BaseBusinessResponse
    {
        [DataMember]
        public string lastDocumentID { get; set; }
    }
}
