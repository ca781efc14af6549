/*
 * Request carrying a full ralsarel_tbl_sayim_ana_sayim row in AnaSayim as the insert payload.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_sayim_ana_sayim AnaSayim { get; set; }
    }
}
