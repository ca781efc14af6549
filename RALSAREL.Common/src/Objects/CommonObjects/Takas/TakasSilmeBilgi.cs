/*
 * Summarises one takas record for deletion. It holds the invoice number, id, date, pharmacy name,
 * total, type as text, and its product lines as TakasSilmeDetay entries.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Takas
{
    public class TakasSilmeBilgi
    {
        public string FaturaNo { get; set; }
        public int TakasId { get; set; }
        public DateTime TakasTarih { get; set; }
        public string EczaneAdi { get; set; }
        public decimal ToplamTakasTutar { get; set; }

        public string TakasTipi { get; set; }

        public List<TakasSilmeDetay> TakasDetayUrunBilgi { get; set; }
    }
}
