/*
 * Response message returning ralsarel_view_cek_senet_dokum rows in CekSenetList.
 * CariHareketCekSenetDokumSelectFilteredResponse uses the same row type.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketCekSenetDokumRaporResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_cek_senet_dokum> CekSenetList { get; set; }
    }
}
