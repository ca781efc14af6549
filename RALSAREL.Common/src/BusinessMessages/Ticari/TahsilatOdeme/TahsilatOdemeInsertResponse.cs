/*
 * Response returning the int TahsilatId, which is a public field marked DataMember, not a
 * property.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.TahsilatOdeme
{
    [DataContract]
    public class TahsilatOdemeInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public int TahsilatId;
    }
}
