/*
 * Request listing SayimBilgi entries, each a product record with its karekod rows, plus a
 * ProjectEnums.SayimTipi value and an int SayimId that defaults to 0 when unset.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimKapatRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<SayimBilgi> UrunSayimBilgi { get; set; }

        [DataMember]
        public ProjectEnums.SayimTipi StokSayimTipi { get; set; }

        [DataMember]
        public int SayimId { get; set; }
    }
}
