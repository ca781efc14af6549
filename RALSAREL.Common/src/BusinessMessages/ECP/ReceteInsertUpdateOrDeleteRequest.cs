/*
 * Request message sending a list of ECPGetReceteResponseObj entries in ReceteList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    [DataContract]
    public class ReceteInsertUpdateOrDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ECPGetReceteResponseObj> ReceteList { get; set; }
    }
}
