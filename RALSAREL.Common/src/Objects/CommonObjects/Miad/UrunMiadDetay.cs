/*
 * Groups one product's id, name and piece count with the list of its ralsarel_tbl_qr_kod records.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.CommonObjects.Miad
{
    // HYS-2725 
    public class UrunMiadDetay
    {
        public int UrunId { get; set; }
        public string UrunAdi { get; set; }
        public int Adet { get; set; }
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
    }
}
