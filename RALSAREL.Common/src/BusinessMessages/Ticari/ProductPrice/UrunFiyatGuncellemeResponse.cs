/*
 * Data-contract response returning ralsarel_tbl_urun_fiyat and ralsarel_tbl_urun_fiyat_uygulama
 * records as arrays, plus two independent flags, UpdateProductList and UpdateAllProducts. Nothing
 * here ties the flags together, so both may be true at once.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    [DataContract]
    public class UrunFiyatGuncellemeResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_urun_fiyat[] UrunGuncelFiyatlar {get;set;}
        [DataMember]
        public ralsarel_tbl_urun_fiyat_uygulama[] FiyatUygulamaBilgisi { get; set; }
        [DataMember]
        public bool UpdateProductList { get; set; }
        [DataMember]
        public bool UpdateAllProducts { get; set; }
    }
}
