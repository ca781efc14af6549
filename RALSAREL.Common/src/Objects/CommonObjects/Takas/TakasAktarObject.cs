/*
 * Packages one takas record as a data contract: pharmacy rows, one transaction row, one invoice
 * header, and lists of the invoice's lines and their QR codes, all as TakasModul table types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TakasModul.TakasModul.Common.Objects;

namespace RALSAREL.Common.Objects.CommonObjects.Takas
{
    [DataContract]
    public class TakasAktarObject
    {
        [DataMember]
        public List<TakasTableEczaneBilgi> RalsarelEczaneBilgi { get; set; }

        [DataMember]
        public TakasTableEczaneIslemHareket RalsarelEczaneIslemHareketBilgi { get; set; }

        [DataMember]
        public TakasTableEczaneFatura RalsarelFaturaBilgi { get; set; }

        [DataMember]
        public List<TakasTableEczaneFaturaKalem> RalsarelFaturaKalemBilgi { get; set; }

        [DataMember]
        public List<TakasTableEczaneFaturaQrCode> RalsarelFaturaKalemQrCodeBilgi { get; set; }
    }


}
