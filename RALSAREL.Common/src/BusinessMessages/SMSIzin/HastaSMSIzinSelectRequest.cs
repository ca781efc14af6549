/*
 * Data-contract request message carrying a patient id and an operation-type number for an SMS
 * permission lookup.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.SMSIzin
{
    [DataContract]
    public class HastaSMSIzinSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hasta_id { get; set; }

        [DataMember]
        public int islem_tipi { get; set; }
    }
}
