/*
 * Data-contract request identifying a user and a KurumId through two public int fields, both
 * serialized.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.IndirimGruplar
{
    [DataContract]
    public class KurumIndirimUserDefaultSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KullaniciId;
        [DataMember]
        public int KurumId;
    }
}
