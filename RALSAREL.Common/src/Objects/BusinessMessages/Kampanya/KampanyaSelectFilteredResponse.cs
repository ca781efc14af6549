/*
 * Response returning the campaigns that matched a filtered search, as a list of
 * ralsarel_tbl_kampanya rows that is null until assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanyaSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_kampanya> KampanyaListesi { get; set; }
    }
}
