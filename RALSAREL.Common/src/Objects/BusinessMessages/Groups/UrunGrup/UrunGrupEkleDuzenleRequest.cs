/*
 * Request message for adding or editing a product group. Its id is nullable, while the parent id,
 * profit rate and tracking flag always carry a value.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract()]
    public class UrunGrupEkleDuzenleRequest:BaseBusinessRequest
    {
        public int? UrunGrupId { get; set; }

        public string UrunGrupAdi { get; set; }

        public int UrunGrupParentId { get; set; }

        public decimal UrunGrupKarOrani { get; set; }

        public bool UrunGrupMiadTakipEt { get; set; }
    }
}
