/*
 * Wraps a single list of ralsarel_view_urun_satis_ozet_bilgi rows for the GunSonu sales report.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GunSonuSatisKasaObject
    {
        public List<ralsarel_view_urun_satis_ozet_bilgi> satis_urun { get; set; }
    }
}
