/*
 * Response message returning ralsarel_tbl_cari_hasta rows in patient_list. PatientBtTCKNResponse
 * returns the same row type singly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientCurrentSelectByIDListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hasta> patient_list { get; set; }
    }
}
