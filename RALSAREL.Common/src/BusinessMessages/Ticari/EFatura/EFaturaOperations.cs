/*
 * Request and response message pairs for electronic invoice operations: querying bills already
 * transferred, matching an invoice product to a barcode, loading details of selected bills,
 * listing warehouses, and searching bills by date range and filters. Each request derives from
 * BaseBusinessRequest and each response from BaseBusinessResponse. Most of them carry BillItem
 * lists or database row types. The classes only hold data and have no behaviour. None of them is
 * marked with DataContract, unlike the sibling message files.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.EFatura
{
    public class AktarilmisFatraSorgulamaRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Bills whose transfer status is queried; the response returns stored invoice rows rather
        /// than BillItem objects.
        /// </summary>
        public List<BillItem> AktarimSorgulamaList { get; set; }
    }

    public class AktarilmisFatraSorgulamaResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_fatura> AktarilmisFaturaList { get; set; } 
    }

    public class EFaturaProductMatchRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The product match row to save, paired with the barcode it is matched against.
        /// </summary>
        public ralsarel_tbl_efatura_urun_es Eslestirme { get; set; }
        public string Barkod { get; set; }
    }

    public class EFaturaProductMatchResponse : BaseBusinessResponse
    {
        public bool isTransactionSuccess { get; set; }
    }

    public class EFaturaSelectDetailsRequest : BaseBusinessRequest
    {
        public List<BillItem> SelectedFaturaList { get; set; }
        public int CariTypeId { get; set; }
        public int CariId { get; set; }
        public string XmlFilePath { get; set; }
    }

    public class EFaturaSelectDetailsResponse : BaseBusinessResponse
    {
        public List<BillItem> SelectedFaturaList { get; set; }
    }

    public class EFaturaSelectWarehousesRequest : BaseBusinessRequest
    {
        public int DepoID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class EFaturaSelectWarehousesResponse : BaseBusinessResponse
    {
        public Dictionary<string, string> Warehouses { get; set; }
    }

    public class EFaturaSelectWithDateRequest : BaseBusinessRequest
    {
        public ralsarel_tbl_efatura_eslestirme Cari { get; set; }
        public DateTime FilterStartDate { get; set; }
        public DateTime FilterEndDate { get; set; }
        public string UserName { get; set; }
        public string UserPass { get; set; }
        public string PharmCode { get; set; }
        public int FilterIsTransported { get; set; }
        public int FilterIsITSConfirmed { get; set; }
        public int BillType { get; set; }
        public string SubeAdi { get; set; }
        public string SubeKodu { get; set; }
        public string TakipNo { get; set; }
        public string XmlFilePath { get; set; }
        public string FaturaNo { get; set; }
        public string GlnNo { get; set; }
        public int FaturaTipi { get; set; }
    }

    public class EFaturaSelectWithDateResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Results come back in two separate arrays, so a caller that reads only EFaturaList sees
        /// none of the bills placed in XmlErrorBills.
        /// </summary>
        public BillItem[] EFaturaList { get; set; }
        public BillItem[] XmlErrorBills { get; set; }

        public bool FaturaKalemVarMi { get; set; }
        /// <summary>
        /// Service-level error text carried alongside the fields inherited from the base response.
        /// </summary>
        public string ServiceErrorMessage { get; set; }
    }

    public class EFaturaDetails
    {
        /// <summary>
        /// Pairs one invoice header row with the array of its line rows.
        /// </summary>
        public ralsarel_tbl_fatura FaturaBasligi { get; set; }
        public ralsarel_tbl_fatura_kalem[] KalemListesi { get; set; }
    }
}
