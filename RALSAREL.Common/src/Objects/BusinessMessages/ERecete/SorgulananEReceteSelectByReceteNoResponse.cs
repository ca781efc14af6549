/*
 * Response listing ERecetePrefix items, each holding a single prefix string; null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    [DataContract]
    public class ERecetePrefixSelectByReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ERecetePrefix> ERecetePrefixListesi { get; set; }
    }

    /// <summary>
    /// Plain holder with no data contract attributes of its own, wrapping one prefix string.
    /// </summary>
    public class ERecetePrefix
    {
        public string prefix { get; set; }
    }
}
