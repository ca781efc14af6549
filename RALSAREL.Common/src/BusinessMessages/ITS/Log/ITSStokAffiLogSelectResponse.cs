/*
 * Response returning a list of StokAffiLog rows; StokAffiLog extends the
 * ralsarel_tbl_stok_affi_log type with a product id, a product name, an operation type as text and
 * a decimal price.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    public class ITSStokAffiLogSelectFilteredResponse : BaseBusinessResponse
    {
        public List<StokAffiLog> StokAffiLog { get; set; }
    }

    public class StokAffiLog : ralsarel_tbl_stok_affi_log
    {
        public int UrunId { get; set; }
        public string UrunAdi { get; set; }
        public string IslemTipi { get; set; }
        public decimal DepocuFiyat { get; set; }
    }
}
