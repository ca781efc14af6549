/*
 * Serializable response returning campaigns through a public field; the qualified type name keeps
 * it from resolving to the enclosing Kampanya namespace.
 */
using System.Collections.Generic; 
using System.Runtime.Serialization;

using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Kampanya;

namespace RALSAREL.Common.BusinessMessages.Kampanya
{
    [DataContract]
    public class KampanyaSelectByUrunResponse : BaseBusinessResponse
    {
        [DataMember()]
        public List<Objects.Kampanya.Kampanya> Kampanyalar;      
    }
}
