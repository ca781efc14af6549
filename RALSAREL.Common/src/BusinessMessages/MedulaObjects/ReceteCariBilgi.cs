/*
 * A data contract that pairs a ReceteNo and HastaOdemeTutar with two ralsarel_tbl_cari_hareket_v2
 * rows, DegisenHareket and YeniHareket. Nothing in this class links the two rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class ReceteCariBilgi
    {
        [DataMember]
        public string ReceteNo { get; set; }

        [DataMember]
        public decimal HastaOdemeTutar { get; set; }

        [DataMember]
        public ralsarel_tbl_cari_hareket_v2 DegisenHareket { get; set; }

        [DataMember]
        public ralsarel_tbl_cari_hareket_v2 YeniHareket { get; set; }
    }
}
