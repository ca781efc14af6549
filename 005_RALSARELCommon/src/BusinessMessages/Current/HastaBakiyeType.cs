using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    /// <summary>
    /// Carries only id and flags, since no property has [DataMember]; the balance fields are not
    /// serialized.
    /// </summary>
    [DataContract]
    public class HastaBakiyeType
    {
        public int id { get; set; }
        public bool emanet_verme { get; set; }
        public bool veresiye_verme { get; set; }
        /// <summary>
        /// Credit and deposit limits sit beside balances, kept per patient and per group.
        /// </summary>
        public decimal veresiye { get; set; }
        public decimal borc_bakiye { get; set; }
        public decimal alacak_bakiye { get; set; }
        public decimal emanet_bakiye { get; set; }
        public decimal emanet { get; set; }
        public decimal grup_bakiye { get; set; }
        public decimal grup_emanet { get; set; }
    }
}
