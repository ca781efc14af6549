/*
 * Bundles one sale's header and lines with a file name: the last action time, sale type, account,
 * doctor, acting user, invoice line rows and QR code rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Selling
{
    public class OfflineSatisObject
    {
        public DateTime SonIslemTarihi { get; set; }
        public string FileName { get; set; }
        public int SatisTuru { get; set; }
        public int CariId { get; set; }
        public int DoktorId { get; set; }
        public int IslemYapanId { get; set; }
        public string IslemYapanIsim { get; set; }
        public List<ralsarel_tbl_satis_fatura_kalem> FaturaKalemler { get; set; }
        public List<ralsarel_tbl_qr_kod> QrKodList { get; set; }
    }
}
