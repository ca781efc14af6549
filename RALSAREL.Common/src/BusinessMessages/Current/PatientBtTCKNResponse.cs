/*
 * Response message returning one ralsarel_tbl_cari_hasta record in hasta_bilgi.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientBtTCKNResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_cari_hasta hasta_bilgi { get; set; }
    }
}
