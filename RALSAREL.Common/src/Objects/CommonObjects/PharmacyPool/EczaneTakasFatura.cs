/*
 * Pairs one exchange invoice header with its line items, each of which carries its own QR codes.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class EczaneTakasFatura
    {
        // HYS-2855 - HYS-2871
        public ralsarel_tbl_eczane_fatura Fatura  { get; set; }
        public List<EczaneTakasFaturaKalemQr> KalemList { get; set; }
    }
}
