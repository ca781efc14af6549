/*
 * Carries the outcome of a completed sale through an EventArgs: the inserted invoice and
 * prescription ids, receipt and invoice print data, invoice lines, patient details, QR groupings
 * and three flags. The receipt and invoice classes hold almost every value as a preformatted
 * string. Nested lists add drug lines, examination fees and payments to the receipt. None of these
 * classes carries serialization attributes or creates its lists, so each list stays null until it
 * is assigned.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Selling
{
    public class SellingCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Each entry groups QR code rows with a product id and count.
        /// </summary>
        public List<MiadFarklilik> MiadFarklilikList { get; set; }

        /// <summary>
        /// These ids are for the rows written by the sale; they read as 0 if never set.
        /// </summary>
        public int InsertedFaturaId { get; set; }

        public int InsertedReceteId { get; set; }

        public SatisFisBilgisi FisBilgisi { get; set; }

        public SatisFaturaBilgisi FaturaBilgisi { get; set; }

        public List<SatisFaturaKalemler> KalemListesi { get; set; }
        public string HastaAdi { get; set; }
        public string KurumAdi { get; set; }
        public string IslemTarihi { get; set; }
        public string DoktorAdi { get; set; }
        public ralsarel_view_cari Hasta { get; set; }

        /// <summary>
        /// These are three independent flags, and nothing here stops, for example, IsVeresiye and
        /// Medulali from being true together.
        /// </summary>
        public bool YazarkasaGonderildi { get; set; }
        public bool IsVeresiye { get; set; }
        public bool Medulali { get; set; }
    }

    public class MiadFarklilik
    {
        public List<ralsarel_tbl_qr_kod> MiadQRList { get; set; }

        public int UrunId { get; set; }

        public int UrunAdet { get; set; }
    }

    /// <summary>
    /// Holds invoice header and totals as strings, with four rate and amount pairs for the tax
    /// slots Kdv1 to Kdv4; SeciliFaturaTasarım is the only numeric member.
    /// </summary>
    public class SatisFaturaBilgisi
    {
        public string VDNo { get; set; }
        public string Baslik { get; set; }
        public string Adres { get; set; }
        public string TicSicilNo { get; set; }
        public string Tarih { get; set; }
        public string Saat { get; set; }
        public string VDadi { get; set; }
        public string Toplam { get; set; }
        public string Iskonto1 { get; set; }
        public string Iskonto2 { get; set; }
        public string IskontoAraToplam { get; set; }
        public string Kdv1Oran { get; set; }
        public string Kdv1Tutar { get; set; }
        public string Kdv2Oran { get; set; }
        public string Kdv2Tutar { get; set; }
        public string Kdv3Oran { get; set; }
        public string Kdv3Tutar { get; set; }
        public string Kdv4Oran { get; set; }
        public string Kdv4Tutar { get; set; }
        public string GenelToplam { get; set; }
        /// <summary>
        /// Two separate text forms of the grand total sit beside GenelToplam, and nothing here
        /// derives one from another.
        /// </summary>
        public string YaziylaGenelToplam { get; set; }
        public string YalnizGenelToplam { get; set; }
        public string UrunNotu { get; set; }
        public string NetIskontosuzToplamTutar { get; set; }
        public string BrutIskontosuzToplamTutar { get; set; }
        public string NetIskontoTutar { get; set; }
        public int SeciliFaturaTasarım { get; set; }

    }

    /// <summary>
    /// Holds receipt data: pharmacy, patient, doctor and user text, contribution amounts with
    /// Maastan counterparts, the payment split and totals, a logo as raw bytes, and three detail
    /// lists.
    /// </summary>
    public class SatisFisBilgisi
    {
        public bool PrintPaketEtiketi { get; set; }
        public string EczaneAdi { get; set; }
        public string HastaAdi { get; set; }
        public string ToplamYaziIle { get; set; }
        public string EczaciAdi { get; set; }
        public string DoktorAdi { get; set; }
        public string CariAdi { get; set; }
        public string IslemTarihi { get; set; }
        public string IslemSaati { get; set; }
        public string IslemTuru { get; set; }
        public string ReceteTarihi { get; set; }
        public string IlacKatkiPayi { get; set; }
        public string FiyatFarki { get; set; }
        public string MuayaneKatkiPayi { get; set; }
        public string ReceteKatkiPayi { get; set; }
        public string ToplamOdeme { get; set; }
        public string MaastanIlacKatkiPayi { get; set; }
        public string MaastanMuayaneKatkiPayi { get; set; }
        public string EczaneTel { get; set; }
        public string EczaneAdresi { get; set; }
        public string SgkReceteNo { get; set; }
        public string MaastanReceteKatkiPayi { get; set; }
        public string MaastanFiyatFarki { get; set; }
        public string MaastanToplamTutar { get; set; }
        public string FisKesilecekTutar { get; set; }
        public string IslemNo { get; set; }
        public string Kullanici { get; set; }
        public string AraToplam { get; set; }
        public string UrunIskonto { get; set; }
        public string EkIskontoTutar { get; set; }
        public string EkIskontoOran { get; set; }
        public string OdenecekTutar { get; set; }
        public string NakitOdeme { get; set; }
        public string OdenenTutar { get; set; }
        public string KrediKartiOdeme { get; set; }
        public string VeresiyeKayit { get; set; }
        public string Toplam { get; set; }
        /// <summary>
        /// The getter returns DateTime.Now on every read and the setter discards its value.
        /// Assigning has no effect, and two reads can differ, for example one just before a second
        /// ticks over and one just after.
        /// </summary>
        public DateTime GuncelTarih { get { return DateTime.Now; } set { } }
        /// <summary>
        /// The logo is raw bytes rather than an image object, so the consumer decodes it.
        /// </summary>
        public byte[] EczaneLogo { get; set; }
        public string VeresiyeCariAdi { get; set; }
        public string HastaGSM { get; set; }
        public string HastaTel { get; set; }
        public string HastaAdres { get; set; }

        /// <summary>
        /// These three lists are neither created nor filled here, and each stays null until it is
        /// assigned.
        /// </summary>
        public List<MuayaneKatilimPayi> MuayaneKatilimPayiAyrintisi { get; set; }
        public List<ReceteIlacFisBilgi> ReceteIlacBilgiListesi { get; set; }
        public List<OdemeListesi> OdemeListesi { get; set; }

        public string HastaTckn { get; set; }

    }

    /// <summary>
    /// Holds one drug line on the receipt, with every value already text, including quantity and
    /// dose.
    /// </summary>
    public class ReceteIlacFisBilgi
    {
        public string UrunAdi { get; set; }
        public string Adet { get; set; }
        public string IskOrani { get; set; }
        public string UrunSatisFiyati { get; set; }
        public string Tutar { get; set; }
        public string FiyatFarki { get; set; }
        public string Doz { get; set; }
        public string IlacBitisTarihi { get; set; }
        public string HastaPayi { get; set; }
    }

    /// <summary>
    /// Holds one examination fee row: facility name, follow-up date and fee, all as text.
    /// </summary>
    public class MuayaneKatilimPayi
    {
        public string TesisAdi { get; set; }
        public string TakipTarihi { get; set; }
        public string KatilimUcreti { get; set; }
    }

    /// <summary>
    /// Holds one payment row with bank, due date, CSN and amount as text.
    /// </summary>
    public class OdemeListesi
    {
        public string Aciklama { get; set; }
        public string Banka { get; set; }
        public string Vade { get; set; }
        public string CSN { get; set; }
        public string Tutar { get; set; }
    }
}
