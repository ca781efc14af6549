/*
 * Filter request holding an urun_id, a hasta_id, two DateTime ranges given as start and end pairs,
 * and a kapalilari_gosterme bool. The DateTime fields are not nullable, so an unset one holds
 * DateTime.MinValue.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetDokumSelectByFilterRequest : BaseBusinessRequest
    {
        public int urun_id { get; set; }
        public int hasta_id { get; set; }
        public DateTime emanet_tarih_baslangic { get; set; }
        public DateTime emanet_tarih_bitis { get; set; }
        public DateTime kapanma_tarih_baslangic { get; set; }
        public DateTime kapanma_tarih_bitis { get; set; }
        public bool kapalilari_gosterme { get; set; }
    }
}
