/*
 * Request carrying a batch of ralsarel_tbl_cari_hareket_v2 rows in cariHareketList; with no
 * DataMember Name, the lowercase property name is the wire name.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class CurrentActionListInsertRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> cariHareketList { get; set; }

        #endregion

    }
}
