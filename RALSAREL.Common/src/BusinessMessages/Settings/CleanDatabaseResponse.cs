/*
 * Response carrying one bool, IsSucceed, which is false unless set.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class CleanDatabaseResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsSucceed { get; set; }
    }
}
