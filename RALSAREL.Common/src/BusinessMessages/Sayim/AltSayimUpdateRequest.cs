/*
 * Request carrying a whole ralsarel_tbl_sayim_alt_sayim row as the update payload, not individual
 * changed fields.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_sayim_alt_sayim AltSayim { get; set; }
    }
}
