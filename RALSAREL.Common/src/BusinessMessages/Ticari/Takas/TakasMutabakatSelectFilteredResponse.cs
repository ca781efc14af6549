/*
 * Response returning MutabakatList, rows of ralsarel_view_takas_mutabakat; as a DataMember, its
 * property name is also its serialized name.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    [DataContract]
    public class TakasMutabakatSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_takas_mutabakat> MutabakatList { get; set; }
    }
}
