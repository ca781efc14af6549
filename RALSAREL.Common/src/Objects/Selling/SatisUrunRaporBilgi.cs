/*
 * Summarizes a sale for a report: the patient name, a currency symbol and value, the
 * ReceteliSatisUrunBilgi lines, and decimal discount rate, discount amount and totals.
 */
using RALSAREL.Common.Objects.CommonObjects.Selling;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Selling
{
    [DataContract]
    public class SatisUrunRaporBilgi
    {
        [DataMember]
        public string PatientName { get; set; }
        [DataMember]
        public string CurrencySymbol { get; set; }
        /// <summary>
        /// Amounts here are decimals rather than text, so formatting is left to whoever displays
        /// them, and CurrencySymbol is kept apart from the number.
        /// </summary>
        [DataMember]
        public decimal CurrencyValue { get; set; }
        [DataMember]
        public List<ReceteliSatisUrunBilgi> FaturaKalemler { get; set; }
        [DataMember]
        public decimal IskontoOran { get; set; }
        [DataMember]
        public decimal IskontoTutar { get; set; }
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public decimal OdenecekTutar { get; set; }
        [DataMember]
        public decimal BrutBirimTutar { get; set; }
    }
}
