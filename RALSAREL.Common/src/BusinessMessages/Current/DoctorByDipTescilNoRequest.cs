/*
 * Request message carrying three strings as data members: dipTescilNo, DoktorAdi and DoktorSoyAdi.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class DoctorByDipTescilNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string dipTescilNo { get; set; }
        [DataMember]
        public string DoktorAdi { get; set; }
        [DataMember]
        public string DoktorSoyAdi { get; set; }
    }
}
