/*
 * Response returning a single ralsarel_tbl_sayim_alt_sayim row in AltSayim, null until assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimSelectByIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_sayim_alt_sayim AltSayim { get; set; }
    }
}
