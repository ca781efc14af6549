/*
 * Response that returns an array of AlimGecmisFiyatBilgi rows. Each row holds a product id, two
 * son_alis decimals, two gecerli decimals and a gecerli_tarih date.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    [DataContractAttribute]
    public class AlimGecmisFiyatResponse : BaseBusinessResponse
    {
        /// <summary>
        /// This is an array rather than a list, and it stays null unless the server assigns it.
        /// </summary>
        [DataMember]
        public AlimGecmisFiyatBilgi[] UrunGecmisFiyatBilgi { get;set;}
    }

    /// <summary>
    /// Row type declared next to the response. Its DataMember attributes set no Name, so these
    /// snake_case property names are also the serialized member names.
    /// </summary>
    [DataContractAttribute]
    public class AlimGecmisFiyatBilgi
    {
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public decimal son_alis_fiyat { get; set; }

        [DataMember]
        public decimal son_alis_kki { get; set; }

        [DataMember]
        public DateTime gecerli_tarih { get; set; }

        [DataMember]
        public decimal gecerli_depocu_fiyat { get; set; }

        [DataMember]
        public decimal gecerli_kki { get; set; }

    }
}
