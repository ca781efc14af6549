/*
 * Response returning a list of ralsarel_view_karekod_bilgi rows in MiadiDolanUrunler, null until a
 * handler assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimMiadiDolmusUrunlerResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_karekod_bilgi> MiadiDolanUrunler { get; set; }
    }
}
