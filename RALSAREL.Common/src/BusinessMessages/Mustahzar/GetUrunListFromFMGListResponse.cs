/*
 * Response returning integers in UrunOlcuList; the list stays null unless the sender fills it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetUrunListFromFMGListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<int> UrunOlcuList { get; set; }
    }
}
