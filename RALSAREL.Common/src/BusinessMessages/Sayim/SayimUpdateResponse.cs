/*
 * Response returning a ralsarel_tbl_sayim_ana_sayim row in AnaSayim, the same type the update
 * request sends.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimUpdateResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_sayim_ana_sayim AnaSayim { get; set; }
    }
}
