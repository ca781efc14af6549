/*
 * Response message returning ralsarel_view_cek_senet_dokum rows in HareketList, its only data
 * member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketCekSenetDokumSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_cek_senet_dokum> HareketList { get; set; }
    }
}
