/*
 * Couples an invoice line (FaturaKalem) with its list of QR code rows. It has no serialization
 * attributes.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public class FaturaKalemlerIade
    {
        public List<ralsarel_tbl_qr_kod> KarekodListesi { get; set; }
        public FaturaKalem FaturaKalemBilgi { get; set; }
    }
}
