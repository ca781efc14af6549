/*
 * One row of a bulk product-note edit. Only the product id, note id and note text carry
 * DataMember. The display name, note-kind flags and the IsNew, IsUpdated and IsDeleted state are
 * left out by DataContractSerializer.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Product
{
    [DataContract]
    public class TopluUrunNotuDuzenlemeBilgi
    {
        [DataMember] public int UrunId { get; set; }
        public string UrunAdiBarkodu { get; set; } 
        [DataMember] public int? UrunNotuId { get; set; }
        // KYS-842
        [DataMember] public string UrunNotu { get; set; }
        // KYS-1062
        public bool? EczaciNotu { get; set; }
        public bool? MedulaNotu { get; set; }

        /// <summary>
        /// Row state flags; several of them can be true at once, because nothing here prevents it.
        /// </summary>
        public bool IsNew { get; set; }
        public bool IsUpdated { get; set; }
        public bool IsDeleted { get; set; }
    }
}
