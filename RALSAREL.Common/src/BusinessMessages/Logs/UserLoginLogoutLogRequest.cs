/*
 * Serializable business request that carries a LogType value and an Aciklama string as its two
 * data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    [DataContract]
    public class UserLoginLogoutLogRequest : BaseBusinessRequest
    {
        [DataMember()]        
        public LogType LogOpType { get; set; }
        [DataMember()]
        public string Aciklama { get; set; }

    }
}
