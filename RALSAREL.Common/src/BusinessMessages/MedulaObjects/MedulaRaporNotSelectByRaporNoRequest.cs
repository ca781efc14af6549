/*
 * A data contract request carrying rapor numbers in RaporNoList, which is null unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaRaporNotSelectByRaporNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> RaporNoList { get; set; }
    }
}
