/*
 * Plain holders for page data: PageObject keeps patient, institution, doctor and receiver values,
 * PageKullanimObject keeps product and dose details, and PageQrCodeObject and PageQrCodeString
 * keep QR values. None of these classes derives from the business base types or carries
 * serialization attributes. Every value except the two lists is a string, so nothing here parses,
 * formats or checks what the caller writes.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    public class PageObject
    {

        #region Hasta Bilgileri

        public string Adisoyadi { get; set; }
        public string tc { get; set; }

        public string kurumsicil { get; set; }
        #endregion
        #region Diğer Bilgiler

        public string kurum { get; set; }
        public string teshis { get; set; }
        /// <summary>
        /// date is a string, so whatever form the caller writes is kept unchanged and never checked
        /// as a date.
        /// </summary>
        public string date { get; set; }
        public string receteno { get; set; }
        public string ereceteno { get; set; }

        public string protokolno { get; set; }

        #endregion

        #region Doktor

        public string doktor { get; set; }
        public string drtescil { get; set; }
        public string drkase { get; set; }

        #endregion

        #region Teslim Alan

        public string teslimalan { get; set; }
        public string teslimalantc { get; set; }
        /// <summary>
        /// teslimalantarih is also a string, with no date parsing or range check.
        /// </summary>
        public string teslimalantarih { get; set; }
        public string teslimalaniletisim { get; set; }

        #endregion

    }
    #region Renkli Reçete
    /// <summary>
    /// ilacbarkod holds a list of ralsarel_tbl_mustahzar_temel rows rather than a single string,
    /// and the dose values below are free strings.
    /// </summary>
    public class PageKullanimObject
    {
        #region Ürün

        /// <summary>
        /// MF Adı string veritabanındaki adı ile uyumlu geliyor.
        /// </summary>
        public string ilacadistring { get; set; }
        /// <summary>
        /// MF Barkodu string veritabanındaki adı ile uyumlu geliyor.
        /// </summary>
        public List<ralsarel_tbl_mustahzar_temel> ilacbarkod { get; set; }

        #endregion

        #region Doz Miktarı Bilgileri

        /// <summary>
        /// Dose, period, box and usage values are all strings, so any numeric check falls to the
        /// code that fills them.
        /// </summary>
        public string doz1 { get; set; }
        public string doz2 { get; set; }
        public string kperiyot { get; set; }
        public string kutu { get; set; }
        public string kulsekli { get; set; }
        public string acıklama { get; set; }

        #endregion
    }

    public class PageQrCodeObject
    {
        /// <summary>
        /// The GTIN and serial number parts are kept as two separate strings.
        /// </summary>
        public string ilacQrCodeGTIN { get; set; }
        public string ilacQrCodeSN { get; set; }
    }

    /// <summary>
    /// Wraps a list of ralsarel_tbl_qr_kod rows, the same row type
    /// RenkliReceteQrConverObjectsResponse returns.
    /// </summary>
    public class PageQrCodeString
    {
        public List<ralsarel_tbl_qr_kod> ilacQrCodeString { get; set; }
    }
    #endregion

}
