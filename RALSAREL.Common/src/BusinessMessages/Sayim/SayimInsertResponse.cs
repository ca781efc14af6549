/*
 * Response returning a ralsarel_tbl_sayim_ana_sayim row in AnaSayim, the same type the insert
 * request sends.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_sayim_ana_sayim AnaSayim { get; set; }
    }
}
