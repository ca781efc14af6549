/*
 * Extends the ralsarel_tbl_qr_kod record with a product name, urun_adi.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.CommonObjects.ITS
{
    //
    // Task: HYS-2775
    //
    public class ralsarel_tbl_qr_kod_urun : ralsarel_tbl_qr_kod
    {
        public string urun_adi { get; set; }
    }
}
