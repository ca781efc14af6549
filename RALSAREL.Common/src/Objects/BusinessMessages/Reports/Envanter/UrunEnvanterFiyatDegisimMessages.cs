using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Reports.Envanter
{
    /// <summary>
    /// Price changes between two dates (fun_rpt_fiyat_degisim), optionally for one price type, firm
    /// or product, and only for products in stock.
    /// </summary>
    [DataContract()]
    public class UrunEnvanterFiyatDegisimRequest : BaseBusinessRequest
    {
        [DataMember()]
        public DateTime TarihBaslangic { get; set; }
        [DataMember()]
        public DateTime TarihBitis { get; set; }
        [DataMember()]
        public int FiyatTuru { get; set; }
        [DataMember()]
        public int FirmaId { get; set; }
        [DataMember()]
        public int UrunId { get; set; }
        [DataMember()]
        public bool SadeceStoktakiler { get; set; }
    }

    [DataContract()]
    public class UrunEnvanterFiyatDegisimResponse : BaseBusinessResponse
    {
        [DataMember()]
        public ralsarel_view_fiyat_degisim[] FiyatDegisimList { get; set; }
    }
}
