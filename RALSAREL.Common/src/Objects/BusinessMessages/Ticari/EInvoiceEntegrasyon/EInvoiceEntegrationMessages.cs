/*
 * E-invoice messages in a namespace whose name differs from EFaturaEntegrasyon only by spelling.
 * They cover deleting a conversion by id, deleting integration rows by relation code, and
 * renumbering an invoice. Both namespaces hold classes named EInvoiceEntegration*, so check the
 * using directives when importing.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.EInvoiceEntegrasyon
{
    [DataContract]
    public class EDonusumFaturaSilRequest : BaseBusinessRequest
    {
        /// <summary>
        /// An int id, so an unset value is sent as 0.
        /// </summary>
        [DataMember]
        public int DonusumId { get; set; }
    }

    [DataContract]
    public class EDonusumFaturaSilResponse : BaseBusinessResponse
    {
    }

    [DataContract]
    public class EInvoiceEntegrationDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public string RelationCode { get; set; }
    }

    /// <summary>
    /// Renumbers the e-invoice of number and type to _new_fatura_no with its new xml.
    /// </summary>
    [DataContract]
    public class EInvoiceEntegrationUpdateDocumentIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public string _fatura_no { get; set; }
        [DataMember]
        public int _fatura_turu { get; set; }
        [DataMember]
        public string _new_fatura_no { get; set; }
        [DataMember]
        public string _fatura_xml { get; set; }
    }

    [DataContract]
    public class EInvoiceEntegrationUpdateDocumentIdResponse : BaseBusinessResponse
    {
    }
}
