/*
 * Response message returning a list of ralsarel_tbl_cari_hasta_veresiye_satis rows in
 * VeresiyeList, its only data member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariDokumVeresiyeGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hasta_veresiye_satis> VeresiyeList { get; set; }
    }
}
