/*
 * Two response messages that share the member name doktor_bilgi. DoctorByDipTescilNoResponse holds
 * a single ralsarel_tbl_cari_doktor record, and DoctorByDipTescilNoListResponse holds a list of
 * them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class DoctorByDipTescilNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_cari_doktor doktor_bilgi { get; set; }
    }
    [DataContract]
    public class DoctorByDipTescilNoListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_doktor> doktor_bilgi { get; set; }
    }
}
