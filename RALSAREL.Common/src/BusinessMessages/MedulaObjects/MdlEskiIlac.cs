/*
 * Describes one earlier medication entry for a patient as serializable string fields. Helper
 * methods turn the date strings into DateTime through DatetimeHelper, wrap the usage text in
 * MedulaIlacKullanim and tidy the drug name. MedulaEskiIlacRequest sends a list of prescription
 * numbers, and MedulaEskiIlacResponse returns an array of boolean results.
 */
using RALSAREL.Common.Objects.CommonObjects.Helpers;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;


namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlEskiIlac
    {
        public MdlEskiIlac()
        {
        }
        #region Properties
        [DataMember]
        public string ReceteNo { get; set; }
        [DataMember]
        public string Tckn { get; set; }
        [DataMember]
        public string IlacAdi { get; set; }
        [DataMember]
        public string ReceteTarihi { get; set; }
        [DataMember]
        public string IlacAlimTarihi { get; set; }
        [DataMember]
        public string VerilebilecegiTarih { get; set; }
        [DataMember]
        public string UyariKodu { get; set; }
        [DataMember]
        public string Barkod { get; set; }
        /// <summary>
        /// Adet is kept as text here, unlike the integer Adet of MdlBarkodAdet.
        /// </summary>
        [DataMember]
        public string Adet { get; set; }
        [DataMember]
        public string IlacKullanimi { get; set; }
        [DataMember]
        public string RaporTeshisi { get; set; }
        [DataMember]
        public bool EczanedenAlindi { get; set; }
        [DataMember]
        public bool Renk { get; set; }
        #endregion
         #region Methods
        public DateTime VerilebilecegiTarihDateTime()
        {
            return DatetimeHelper.GetDateTime(VerilebilecegiTarih);
        }
        public DateTime ReceteTarihDateTime()
        {
            return DatetimeHelper.GetDateTime(ReceteTarihi);
        }
        /// <summary>
        /// Each call builds a new MedulaIlacKullanim from the current IlacKullanimi text.
        /// </summary>
        public MedulaIlacKullanim IlacKullanim()
        {
            return new MedulaIlacKullanim(IlacKullanimi);
        }

        public DateTime IlacAlimTarihDateTime()
        {
            return DatetimeHelper.GetDateTime(IlacAlimTarihi);
        }

        /// <summary>
        /// Collapses each run of two or more whitespace characters into one space and trims the
        /// ends, so "PAROL  500   MG " becomes "PAROL 500 MG". A lone tab between words stays as it
        /// is, and a null IlacAdi makes Regex.Replace throw ArgumentNullException.
        /// </summary>
        public string IlacAdiTrimed()
        {
            return Regex.Replace(IlacAdi, @"\s{2,}", " ").Trim();
        }
        #endregion
    }

    [DataContract]
    public class MedulaEskiIlacRequest : BaseBusinessRequest
    {
        #region Properties
        [DataMember]
        public List<string> ReceteNoList { get; set; }
        #endregion
    }

    [DataContract]
    public class MedulaEskiIlacResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool[] SonucList { get; set; }
    }
}
