/*
 * Returns KurList, a list of ralsarel_stt_kur records, in answer to the KurTarih sent in
 * KurBilgiGetirRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class KurBilgiGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_stt_kur> KurList { get; set; }
    }
}
