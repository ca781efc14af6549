/*
 * Data contract of three decimal totals. Nothing here computes ToplamTutar or checks it against
 * the card and cash totals.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Yazarkasa
{
    [DataContract]
    public class EczaciPOSToplamBilgi
    {
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public decimal ToplamKrediKarti { get; set; }
        [DataMember]
        public decimal ToplamNakit { get; set; }
    }
}
