/*
 * Serializable request that carries one short filter type value; only members marked DataMember
 * cross the wire.
 */
using RALSAREL.Common.Objects.Filters;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common
{
    [DataContract]
    public class FiltreSelectByFiltreTipiRequest : BaseBusinessRequest
    {
        [DataMember]
        public short FilterType { get; set; }
    }
}
