/*
 * Serializable response returning a list of BaseRALSARELFilter items; the list stays null unless
 * the handler sets it.
 */
using RALSAREL.Common.Objects.Filters;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common
{
    [DataContract]
    public class FiltreSelectByFiltreTipiResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<BaseRALSARELFilter> SelectedAllItem { get; set; }
    }
}
