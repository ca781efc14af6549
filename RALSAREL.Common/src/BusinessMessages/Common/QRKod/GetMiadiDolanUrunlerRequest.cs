/*
 * Data contract request with two integer ids, a non-nullable miad date and an aktif flag; an unset
 * miad serializes as DateTime.MinValue rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class GetMiadiDolanUrunlerRequest : BaseBusinessRequest
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public int firma_id { get; set; }
        [DataMember]
        public DateTime miad { get; set; }
        [DataMember]
        public bool aktif { get; set; }
    }
}
