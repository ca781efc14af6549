/*
 * Response returning an array of UrunBirimFiyatBilgi records in FiyatBilgiListe.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetStokBirimFiyatResponse : BaseBusinessResponse
    {
        [DataMember]
        public UrunBirimFiyatBilgi[] FiyatBilgiListe { get; set; }
    }
}
