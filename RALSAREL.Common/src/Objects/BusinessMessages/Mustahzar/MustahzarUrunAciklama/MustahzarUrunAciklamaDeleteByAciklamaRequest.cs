/*
 * Request and response for deleting product descriptions by their text. The request names the
 * product by urun_id and carries the description and an esdeger string, while the response adds
 * nothing to the base type.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaDeleteByAciklamaRequest:RALSAREL.Common.BusinessMessages.BaseBusinessRequest
    {
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public string aciklama { get; set; }

        [DataMember]
        public string esdeger { get; set; }
    }

    [DataContract]
    public class MustahzarUrunAciklamaDeleteByAciklamaResponse : RALSAREL.Common.BusinessMessages.BaseBusinessResponse
    { }
}
