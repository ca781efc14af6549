/*
 * Response carrying a list of HastaGsmSmsOnay rows, each pairing an int hasta_id with two gsm
 * strings and a bool hasta_sms_onay flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.SMSIzin
{
    /// <summary>
    /// Has no [DataContract], so DataContractSerializer infers its contract from all public
    /// read/write properties.
    /// </summary>
    public class HastaGsmSmsOnay
    {
        public int hasta_id { get; set; }

        public string hasta_gsm1 { get; set; }

        public string hasta_gsm2 { get; set; }

        public bool hasta_sms_onay { get; set; }
    }

    [DataContract]
    public class HastaGsmSmsOnayResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<HastaGsmSmsOnay> HastaGsmSmsOnayList { get; set; }
    }
}
