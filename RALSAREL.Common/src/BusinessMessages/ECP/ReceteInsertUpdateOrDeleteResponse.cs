/*
 * Response message returning ReceteList, with the same ECPGetReceteResponseObj element type the
 * request sends.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    [DataContract]
    public class ReceteInsertUpdateOrDeleteResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ECPGetReceteResponseObj> ReceteList { get; set; }
    }
}
