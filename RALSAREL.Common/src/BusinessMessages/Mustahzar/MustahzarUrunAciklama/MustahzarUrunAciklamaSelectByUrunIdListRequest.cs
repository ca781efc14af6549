/*
 * Request that sends a list of int ids; UrunIdList is marked DataMember, but the class has no
 * DataContract attribute.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    public class MustahzarUrunAciklamaSelectByUrunIdListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }
    }
}
