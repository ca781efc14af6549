/*
 * Data contract that bundles a list of rx_tbl_mustetiket rows and one EtiketBilgi with the
 * product's name, barcode and id. The list is null until set, so readers should check it before
 * iterating.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Print;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.RXMini
{
    [DataContract]
    public class RxMustahzarEtiket
    {
        [DataMember]
        public List<rx_tbl_mustetiket> RxEtiketBilgi { get; set; }

        [DataMember]
        public EtiketBilgi EtiketBilgi { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public string UrunBarkod { get; set; }

        [DataMember]
        public int UrunId { get; set; }
    }
}
