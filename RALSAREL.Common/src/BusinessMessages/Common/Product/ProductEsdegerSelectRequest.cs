#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Looks up equivalents of a product.
    /// </summary>
    [DataContract]
    public class ProductEsdegerSelectRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// içeriği itibariyle eşdeğerini arayacagımız ürünün ürün id'si
        /// </summary>
        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// ürünün eş değer id'si
        /// </summary>
        [DataMember]
        public string EsGrup { get; set; }

        /// <summary>
        /// true ise : esgrup'a dahil ürünlerin, etken maddelerine bakarak direk tam eşdeğerlerini getirecek 
        /// false ise : esgrup'a dahil ürünlerin birebir aynı ürün olanlarının da dahil edildiği sorgu çalışacak.
        /// </summary>
        [DataMember]
        public bool TamEsdegerSorgula { get; set; }

        #endregion
    }
}
