/*
 * Pairs an invoice view row (fatura) with one of its line view rows (kalem).
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public class FaturaKalem
    {
        public ralsarel_view_faturalar fatura { get; set; }
        public ralsarel_view_faturakalemler kalem { get; set; }
        /// <summary>
        /// Reads and writes kalem.urun_id directly, so it throws if kalem is null.
        /// </summary>
        public int urun_id { get { return kalem.urun_id; } set { kalem.urun_id = value; } }
    }
}
