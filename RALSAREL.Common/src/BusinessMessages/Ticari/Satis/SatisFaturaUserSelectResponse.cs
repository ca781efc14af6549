/*
 * Returns User, one ralsarel_tbl_kullanicilar record, in answer to the FaturaId in
 * SatisFaturaUserSelectRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaUserSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_kullanicilar User { get; set; }

    }
}
