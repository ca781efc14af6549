using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.SMSIzin
{
    /// <summary>
    /// SMS already sent to the given patients, of one SMS type.
    /// </summary>
    [DataContract]
    public class SmsGonderilenHastaRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> HastaIdList { get; set; }
        [DataMember]
        public int SmsTuru { get; set; }
    }

    [DataContract]
    public class SmsGonderilenHastaResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_hasta_sms_gonderilen> HastaGonderilenBilgi { get; set; }
    }
}
