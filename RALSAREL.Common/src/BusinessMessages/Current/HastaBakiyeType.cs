/*
 * Standalone data-contract type that derives from neither base message class, so it carries only
 * its own members. Next to the int id and the two bool flags it holds seven decimal amounts.
 * Decimal keeps them exact in base ten, so 0.1 plus 0.2 is stored as exactly 0.3.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    /// <summary>
    /// Carries the id, the flags and the balance fields, all of them [DataMember].
    /// </summary>
    [DataContract]
    public class HastaBakiyeType
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public bool emanet_verme { get; set; }
        [DataMember]
        public bool veresiye_verme { get; set; }
        [DataMember]
        public decimal veresiye { get; set; }
        [DataMember]
        public decimal borc_bakiye { get; set; }
        [DataMember]
        public decimal alacak_bakiye { get; set; }
        [DataMember]
        public decimal emanet_bakiye { get; set; }
        [DataMember]
        public decimal emanet { get; set; }
        [DataMember]
        public decimal grup_bakiye { get; set; }
        [DataMember]
        public decimal grup_emanet { get; set; }
    }
}
