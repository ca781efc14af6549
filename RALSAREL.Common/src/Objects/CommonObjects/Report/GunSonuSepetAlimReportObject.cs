/*
 * Collects purchase data for the GunSonu report: cumulative rows per depot and per product, iade
 * rows in the per-product shape, and basket items added that day.
 */
using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GunSonuSepetAlimReportObject
    {
        public List<UrunAlisDepoKumulatifGridObject> alim_depo { get; set; }
        public List<UrunAlisUrunselKumulatifGridObject> alim_urun { get; set; }
        public List<UrunAlisUrunselKumulatifGridObject> alim_iade_urun { get; set; }
        public List<UrunSepetObject> sepet_bugun_eklenen { get; set; }
    }
}
