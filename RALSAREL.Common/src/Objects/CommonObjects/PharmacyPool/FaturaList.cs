/*
 * Pairs a display-form Fatura with its QR-bearing line items.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class FaturaList
    {
        public Fatura Fatura { get; set; }
        public List<EczaneTakasFaturaKalemQr> KalemList { get; set; }
    }
}
