/*
 * A data contract request carrying a TCKN string and an int ListeVarmi.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaTCKNSorguRequest : BaseBusinessRequest
    {
        [DataMember]
        public string TCKN { get; set; }

        [DataMember]
        public int ListeVarmi { get; set; }
    }
}
