/*
 * Carries a tarihBaslangic and tarihBitis DateTime pair and the perakendeFaturaGetir bool, which
 * stays false unless a caller sets it; all three are DataMembers.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
    [DataContract]
    public class KdvDetayRaporRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime tarihBaslangic { get; set; }
        [DataMember]
        public DateTime tarihBitis { get; set; }
        [DataMember]
        public bool perakendeFaturaGetir { get; set; }
    }
}
