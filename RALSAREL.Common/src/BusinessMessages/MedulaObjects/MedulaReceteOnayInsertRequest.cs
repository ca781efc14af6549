/*
 * Request with ReceteId, ReceteNo, KullaniciId and IslemTarihi; only ReceteId is marked
 * DataMember, and the class has no DataContract attribute.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MedulaReceteOnayInsertRequest : BaseBusinessRequest
    {

        [DataMember]
        public int ReceteId { get; set; }
        public string ReceteNo { get; set; }
        public int KullaniciId { get; set; }
        public DateTime IslemTarihi { get; set; }
    }
}
