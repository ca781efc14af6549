/*
 * Returns SatisFaturaList, a list of ralsarel_view_satis_liste rows, in answer to
 * ManuelReceteSatisSelectRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class ManuelReceteSatisSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_satis_liste> SatisFaturaList { get; set; }
    }
}
