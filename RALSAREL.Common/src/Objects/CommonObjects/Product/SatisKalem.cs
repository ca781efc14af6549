/*
 * A sales invoice line extended with the list of QR code records attached to it.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.CommonObjects.Product
{
    public class SatisKalem : ralsarel_tbl_satis_fatura_kalem
    {
        public List<ralsarel_tbl_qr_kod> KarekodListesi { get; set; }
    }
}
