/*
 * Request message carrying one tckn string as its only data member beyond those
 * BaseBusinessRequest declares.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.SMSIzin
{
    [DataContract]
    public class HastaGsmSmsOnayRequest : BaseBusinessRequest
    {
        [DataMember]
        public string tckn { get; set; }
    }
}
