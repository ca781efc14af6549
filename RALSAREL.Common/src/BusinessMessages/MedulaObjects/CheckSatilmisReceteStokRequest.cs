/*
 * Request that sends one int urun_id and one string recete_no as data members, on top of the base
 * request.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class CheckSatilmisReceteStokRequest : BaseBusinessRequest
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public string recete_no { get; set; }
    }
}
