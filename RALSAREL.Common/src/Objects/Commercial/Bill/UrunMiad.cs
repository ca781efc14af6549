/*
 * Serializable pair of a product id and the DateTime held in miad for that product.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class UrunMiad
    {
        [DataMember]
        public int urunId { get; set; }
        [DataMember]
        public DateTime miad { get; set; }
    }
}
