/*
 * Response that returns ralsarel_tbl_qr_kod rows in KarekodList, alongside the members inherited
 * from BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class StokKarekodListGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> KarekodList { get; set; }
    }
}
