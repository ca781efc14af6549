/*
 * Request naming FMG codes as a string list; null or empty lists are not checked here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetUrunListFromFMGListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> FMGKodList { get; set; }
    }
}
