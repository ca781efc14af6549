/*
 * Response listing ralsarel_tbl_sayim_ana_sayim rows in AnaSayimList, the same row type the Sayim
 * insert and update messages carry.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class GecmisSayimListeResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_sayim_ana_sayim> AnaSayimList { get; set; }
    }
}
