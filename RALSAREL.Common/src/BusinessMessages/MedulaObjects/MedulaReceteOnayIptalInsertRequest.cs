/*
 * Request that sends a list of ids in IdList, together with one user id,
 * OnayiIptalEdenKullaniciId, shared by the whole list.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteOnayIptalInsertRequest: BaseBusinessRequest
    {  
        [DataMember]
        public List<int> IdList { get; set; }
        [DataMember]
        public int OnayiIptalEdenKullaniciId { get; set; }
        
    }
}
