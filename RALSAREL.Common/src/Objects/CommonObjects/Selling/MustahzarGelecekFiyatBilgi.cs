/*
 * Pairs a decimal price with a DateTime. The constructor fills both values, but both setters stay
 * public.
 */
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Selling
{
    public class MustahzarGelecekFiyatBilgi
    {
        public decimal price { get; set; }
        public DateTime date { get; set; }
    
        public MustahzarGelecekFiyatBilgi(decimal price, DateTime date)
        {
            this.price = price;
            this.date = date;
        }
    }
}
