/*
 * Request and response pair, both data contracts. The request sends a list of ralsarel_tbl_qr_kod
 * records together with AlisFaturaId and AlisTipi. The response returns UygunOlmayanQrList, a list
 * of the same record type.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class AlisQrKodControlRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> AlisQrList { get; set; }
        [DataMember]
        public int AlisFaturaId { get; set; }
        [DataMember]
        public int AlisTipi { get; set; }
    }

    [DataContract]
    public class AlisQrKodControlResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> UygunOlmayanQrList { get; set; }
    }
}
