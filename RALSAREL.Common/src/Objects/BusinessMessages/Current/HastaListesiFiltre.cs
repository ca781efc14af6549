/*
 * Filter object for HastaListeFilteredRequest; besides nullable int criteria, its two age limits
 * are turned into birth-date bounds each time they are read.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    public class HastaListesiFiltre
    {
        #region Properties

        public Cinsiyet Cinsiyet { get; set; }

        public int? TeshisGrupId { get; set; }

        public int? MusteriGrupId { get; set; }

        public int? YasMax { get; set; }

        public int? YasMin { get; set; }

        /// <summary>
        /// YasMax 65 gives now minus 65 years, the earliest birth date; null or 0 gives null.
        /// </summary>
        public DateTime? DogumTarihiBaslangic => YasMax.GetValueOrDefault() != 0 ? DateTime.Now.AddYears(-YasMax.Value) : (DateTime?)null;

        /// <summary>
        /// YasMin 18 gives now minus 18 years, the latest birth date; null or 0 gives null.
        /// </summary>
        public DateTime? DogumTarihiBitis => YasMin.GetValueOrDefault() != 0 ? DateTime.Now.AddYears(-YasMin.Value) : (DateTime?)null;

        /// <summary>
        /// Null geçildiğinde kurumdan bağımsız çalışır.
        /// </summary>
        public int? KurumId { get; set; }

        public bool YanlizRaporluHastalar { get; set; }

        #endregion
    }
}
