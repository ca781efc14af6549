/*
 * Data contract of three ids, a list of which is held in NixdorfPosSettings.PosEslestirme.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Yazarkasa
{
    [DataContract]
    public class BankaPosEslestirme
    {
        [DataMember]
        public int YazarkasaKartId { get; set; }
        [DataMember]
        public int RalsarelHesapId { get; set; }
        [DataMember]
        public int BankaId { get; set; }
    }
}
