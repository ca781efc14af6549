/*
 * A data contract response returning ralsarel_tbl_medula_recete_notu rows in ReceteNotListesi,
 * which stays null unless the sender fills it.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using DbType = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteNotListSelectByReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_medula_recete_notu> ReceteNotListesi { get; set; }
    }
}
