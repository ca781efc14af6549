/*
 * Filter criteria sent inside MedulaKontrolReceteBilgiSelectRequest. The four dates are nullable
 * and can stay unset, but HastaId has no unset state and is 0 when not given.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaKontrolFilter
    {
        [DataMember]
        public string AtcKodu { get; set; }
        [DataMember]
        public DateTime? IslemStartDate { get; set; }
        [DataMember]
        public DateTime? IslemEndDate { get; set; }
        [DataMember]
        public DateTime? ReceteStartDate { get; set; }
        [DataMember]
        public DateTime? ReceteEndDate { get; set; }
        [DataMember]
        public int HastaId { get; set; }

        [DataMember]
        public string MedulaFaturaTip { get; set; }


    }
}
