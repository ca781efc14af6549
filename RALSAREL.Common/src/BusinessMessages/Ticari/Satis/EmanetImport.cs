/*
 * Plain class, with no data contract attributes, holding one imported Emanet row: patient identity
 * strings and id, a QR record, two dates, a closed flag and a note.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class EmanetImport
    {
        public string tckn { get; set; }
        public string hasta_adi_soyadi { get; set; }
        public int hasta_id { get; set; }
        public ralsarel_tbl_qr_kod qrKod { get; set; }
        public DateTime tarih { get; set; }
        public DateTime vade_tarihi { get; set; }
        public bool kapandi { get; set; }
        public string emanet_notu { get; set; }
    }
}
