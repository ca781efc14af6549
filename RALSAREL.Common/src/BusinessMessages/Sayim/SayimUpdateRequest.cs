/*
 * Request carrying a whole ralsarel_tbl_sayim_ana_sayim row in AnaSayim as the update payload.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_sayim_ana_sayim AnaSayim { get; set; }
    }
}
