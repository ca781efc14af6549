/*
 * Plain record of a date, an integer type and a decimal amount, with no contract attributes.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    public class KurBilgi
    {
        public DateTime KurTarih { get; set; }
        public int KurTipi { get; set; }
        public decimal KurTutar { get; set; }
    }
}
