/*
 * Bundles a SatisFaturaInsertRequest, the NotMatchedProducts ralsarel_tbl_mustahzar_temel rows, a
 * ralsarel_view_satis_liste row and a CurrentStep value.
 */
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    public class ECPGetReceteResponseObj
    {
        [DataMember]
        public SatisFaturaInsertRequest SatisRequest { get; set; }

        [DataMember]
        public List<ralsarel_tbl_mustahzar_temel> NotMatchedProducts { get; set; }
        [DataMember]
        public ralsarel_view_satis_liste ShowListObj { get; set; }
        [DataMember]
        public CurrentStep Step { get; set; }
        [DataMember]
        public bool IsInserted
        {
            // IsInserted has no setter and is computed from two members. It is true only when
            // ShowListObj.id is above 0 and Step is ProvizyonOnay, so an id of 0 gives false
            // whatever the step.
            get
            {
                return ShowListObj.id > 0 && Step == CurrentStep.ProvizyonOnay;
            }
        }

    }
}
