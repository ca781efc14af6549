/*
 * Request and response for the Hareketliurun report: a date range, a product-id list and a
 * MinimumIslemAdeti int go in, and hareketli_urun_rapor_type rows come out.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Reports.Envanter
{
    public class HareketliurunReportRequest : BaseBusinessRequest
    {
        public System.DateTime BaslangicTarih { get; set; }
        public System.DateTime BitisTarih { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns a list, and an unset MinimumIslemAdeti is 0.
        /// </summary>
        public List<int> UrunIdList { get; set; }
        public int MinimumIslemAdeti { get; set; }
    }

    public class HareketliurunReportResponse : BaseBusinessResponse
    {
        public List<hareketli_urun_rapor_type> HareketliUrunler { get; set; } 
    }
}
