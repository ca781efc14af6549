/*
 * A data contract response returning ralsarel_view_medula_recete_kontrol rows. The DbType alias is
 * imported, but the member spells out the full namespace.
 */
using DbType = RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteListeResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_view_medula_recete_kontrol> ResultList { get; set; }
    }
}
