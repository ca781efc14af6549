/*
 * Data-transfer shapes for an inbox-style prescription exchange, with no logic of their own. They
 * cover prescription type rows, a prescription with its header and drug lines, notification and
 * cancellation results, a QR-code provision request and a colour warning per prescription. When
 * logged through RalsarelLogger.Trace, masking follows exact property names: HastaTC, HastaAdi and
 * DoktorAdi are in the masking sets, while DoktorSicil and TesisAdi are not.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Common.Objects.Provizyon
{
    public class FarmaInboxReceteTipleri
    {
        /// <summary>
        /// Every field is a string, including numeric-looking ones such as limit and toplam, so
        /// values arrive unparsed.
        /// </summary>
        public string rtid { get; set; }
        public string adi { get; set; }
        public string siraVar { get; set; }
        public string siraKimde { get; set; }
        public string siraIletisim { get; set; }
        public string limit { get; set; }
        public string toplam { get; set; }
    }
    
    public class FarmaInboxReceteBilgi
    {
        public int ReceteTipi { get; set; }
        public DateTime ReceteTarihi { get; set; }
        public string ProvizyonNo { get; set; }
        public FarmaInboxRecete Recete { get; set; }
        public decimal ReceteTutar { get; set; }
        public List<IlacBilgi> IlacBilgisi { get; set; }
    }
    public class FarmaInboxRecete
    {
        public string HastaTC { get; set; }
        public string HastaAdi { get; set; }
        public string DoktorSicil { get; set; }
        public string DoktorAdi { get; set; }
        public string TesisNo { get; set; }
        public string TesisAdi { get; set; }
        public string ProvizyonTarihi { get; set; }
        public string Firma { get; set; }
        public string Toplam { get; set; }
    }

    public class IlacBilgi
    {
        public string Barkod { get; set; }
        public int Adet { get; set; }
    }
    public class FarmaInboxBildirimSonuc
    {
        public int ReceteId { get; set; }
        public Decimal ReceteTutar { get; set; }
        public string IslemSonuc { get; set; }
        public bool IslemTamamlandi { get; set; }
        public List<BildirimSonucIlac> ilacBilgi { get; set; }

    }
    public class BildirimSonucIlac
    {
        public string barkod { get; set; }
        public int adet { get; set; }
        public string fiyat { get; set; }
        public string isim { get; set; }
    }
    public class FarmaInboxIptalBildirimSonuc
    {
        public bool SilmeBasarili { get; set; }
        public bool HasErrorMessage { get; set; }
        public string ErrorMessageText { get; set; }
    }
    
    /// <summary>
    /// DataMember marks which members a data-contract serializer carries.
    /// </summary>
    public class ProvizyonITS
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrList { get; set; }
        [DataMember]
        public int kurumId { get; set; }
        [DataMember]
        public string receteNo { get; set; }
        [DataMember]
        public int satisFaturaId { get; set; }
        
    }
    
    public   class ProvizyonUyari
    {
        public string ReceteNo { get; set; }
        public string Renk { get; set; }
    }
    
}
