/*
 * Two response messages that share the member name hastane_bilgi. HospitalByTesisNoResponse
 * returns one ralsarel_tbl_cari_hastane record, and HospitalListByTesisNoResponse returns a list
 * of them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class HospitalByTesisNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_cari_hastane hastane_bilgi { get; set; }
    }
    [DataContract]
    public class HospitalListByTesisNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hastane> hastane_bilgi { get; set; }
    }
}
