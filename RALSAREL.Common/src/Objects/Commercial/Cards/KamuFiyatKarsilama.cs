/*
 * Pairs a ReceteliSatisFiyatTipleri value with its GosterimAdi text; both are serialized as data
 * members.
 */
using RALSAREL.Common.Constants.Enums;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Cards
{
    [DataContract]
    public class KamuFiyatKarsilama
    {
        [DataMember]
        public ProjectEnums.ReceteliSatisFiyatTipleri FiyatTipi { get; set; }
        [DataMember]
        public string GosterimAdi { get; set; }
    }
}
