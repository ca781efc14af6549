/*
 * Report request with optional date, time-of-day and combined date-time bounds, a required user
 * id, a product id list and an optional flag.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class DetayliKullaniciRaporuRequest : BaseBusinessRequest
    {
        public DateTime? BaslangicTarihi { get; set; }

        public DateTime? BitisTarihi { get; set; }

        /// <summary>
        /// The TimeSpan pair holds times of day apart from the dates, while BaslangicTarihSaat and
        /// BitisTarihSaat hold date and time in one value. Every bound can be null.
        /// </summary>
        public TimeSpan? BaslangicSaati { get; set; }

        public TimeSpan? BitisSaati { get; set; }

        public DateTime? BaslangicTarihSaat { get; set; }

        public DateTime? BitisTarihSaat { get; set; }

        public int KullaniciId { get; set; }

        public List<int> UrunIdList { get; set; }

        public bool? SadeceKurumaYapilanSatislar { get; set; }
    }
}
