/*
 * Response that lists AylikBilgi rows, one per date. Each row holds counts and amounts split into
 * receteli and perakende parts, plus a toplam for each.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class GenelRaporYilOzetiResponse : BaseBusinessResponse
    {
        public List<AylikBilgi> AylikOzetBilgi { get; set; }
    }

    public class AylikBilgi
    {
        public DateTime tarih { get; set; }
        public long receteli_islem_adet { get; set; }
        public long perakende_islem_adet { get; set; }
        /// <summary>
        /// The toplam fields are separate values set by whoever fills the row. Nothing here
        /// computes them from the receteli and perakende parts, so they can disagree if filled
        /// carelessly.
        /// </summary>
        public long toplam_islem_adet { get; set; }
        public decimal receteli_islem_tutar { get; set; }
        public decimal perakende_islem_tutar { get; set; }
        public decimal toplam_islem_tutar { get; set; }
    }
}
