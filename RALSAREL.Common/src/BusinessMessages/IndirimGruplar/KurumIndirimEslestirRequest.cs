/*
 * Data-contract request carrying ralsarel_tbl_kurum_indirim_eslestirme rows in KurumIndirimList, a
 * public field rather than a property, which DataMember still serializes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.IndirimGruplar
{
    [DataContract]
  public class KurumIndirimEslestirRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_kurum_indirim_eslestirme> KurumIndirimList;
    }
}
