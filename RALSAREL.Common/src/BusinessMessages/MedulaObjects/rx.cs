/*
 * Holds what one prescription query moves between the user interface and the service in a single
 * request object: raw name/value pairs, packed result lists, parsed medicine, report, examination
 * and diagnosis lists, patient fields and UI flags. Several read-only properties and GetValue look
 * values up in NvList by name on every call instead of storing them, so they follow whatever list
 * is assigned. A serialization-info constructor and GetObjectData save and restore just FileName,
 * NvList and PackList. rxBasicInfo separately turns a name/value list into basic prescription
 * fields keyed by the text before a '|'.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Selling;
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Runtime.Serialization;


namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    /// <summary>
    /// rxSorgula'dan geçen tüm datalar bunun üzerinden geçer
    /// </summary>
    [DataContract]
    public class rx : BaseBusinessRequest
    {
        /// <summary>
        /// Backing fields for FileName and NvList; with _packList below, these are the only members
        /// the serialization constructor and GetObjectData carry.
        /// </summary>
        private string _fileName;
        private List<NameValue> _nvList;

        private List<resPack> _packList;

        /// <summary>
        /// Starts as an empty list, unlike the other list members here, which stay null until
        /// assigned; it and OkutulanKarekodList carry no DataMember attribute.
        /// </summary>
        public List<ralsarel_tbl_satis_fatura_kalem> SatisKalemler { get; set; } = new List<ralsarel_tbl_satis_fatura_kalem>();

        public List<ralsarel_tbl_qr_kod> OkutulanKarekodList { get; set; } = new List<ralsarel_tbl_qr_kod>();

        /// <summary>
        /// Setting both flags to false restates the bool default; only SatisKalemler and
        /// OkutulanKarekodList are created, so NvList, SecimRaporList, TeshisList and the rest
        /// begin null.
        /// </summary>
        public rx()
        {
            ReceteUyarisiVar = false;
            isEnded = false;
        }
        
        /// <summary>
        /// Reads back only the three entries GetObjectData writes, under the same names; every
        /// other member keeps its default, and a missing name makes SerializationInfo.GetValue
        /// throw.
        /// </summary>
        public rx(SerializationInfo info, StreamingContext ctxt)
        {
            this._fileName = (string)info.GetValue("FileName", typeof(string));
            this._nvList = (List<NameValue>)info.GetValue("NvList", typeof(List<NameValue>));
            this._packList = (List<resPack>)info.GetValue("PackList", typeof(List<resPack>));

        }
        /// <summary>
        /// Writes the three entries the serialization constructor expects; a name or member added
        /// on one side only breaks the round trip between them.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("FileName", this._fileName);
            info.AddValue("NvList", this._nvList);
            info.AddValue("PackList", this._packList);
        }

        [DataMember()]
        public string FileName { get { return _fileName; } set { _fileName = value; } }

        /// <summary>
        /// Computed from NvList on each read, never stored; null when NvList is null or has no
        /// entry named exactly FaturaTuru. It is independent of ReceteFaturaTuru and
        /// BasicInfo.FaturaTuru.
        /// </summary>
        public string FaturaTuru
        {
            get
            {
                return NvList?.FirstOrDefault(x => x.Name == "FaturaTuru")?.Value;
            }
        }
        /// <summary>
        /// Same lookup as FaturaTuru but under the hyphenated key e-ReceteNo, which differs from
        /// the property name.
        /// </summary>
        public string EReceteNo
        {
            get
            {
                return NvList?.FirstOrDefault(x => x.Name == "e-ReceteNo")?.Value;
            }
        }
        
        /// <summary>
        /// True only for a non-null MajistralListesi with at least one item; rp_majistralListesi is
        /// not consulted, so a filled packed list alone gives false.
        /// </summary>
        public bool HasMajistral
        {
            get
            {
                if (MajistralListesi != null && MajistralListesi.Count>0)
                    return true;
                return false;
            }
        }

        [DataMember()]
        public List<NameValue> NvList { get { return _nvList; } set { _nvList = value; } }

        [DataMember()]
        public List<resPack> PackList { get { return _packList; } set { _packList = value; } }

        [DataMember()]
        public List<MdlIlacBilgi> ilacListesiBasic { get; set; }
        /// <summary>
        /// The rp_ lists hold packed result entries of the same resPack type as PackList, one list
        /// per kind of result; nothing in this class converts them into the typed lists below.
        /// </summary>
        [DataMember()]
        public List<resPack> rp_ilacListesi { get; set; }
        [DataMember()]
        public List<resPack> rp_yeniUyariKoduListesi { get; set; }
        [DataMember()]
        public List<resPack> rp_raporListesi { get; set; }
        [DataMember()]
        public List<resPack> rp_icd10Listesi { get; set; }
        [DataMember()]
        public List<resPack> rp_esdegerilaclistesi { get; set; }
        [DataMember()]
        public List<resPack> rp_majistralListesi { get; set; }
        [DataMember()]
        public List<resPack> rp_muayeneListesi { get; set; }
        [DataMember()]
        public List<resPack> rp_raporsecimListesi { get; set; }
        [DataMember()]
        public List<resPack> rp_ereceteIlacListesi { get; set; }  //e-reçete listesi

        [DataMember()]
        public bool ReceteUyarisiVar { get; set; }

        [DataMember()]
        public bool isEnded { get; set; }

        [DataMember()]
        public string HastaTelefon { get; set; }
        [DataMember()]
        public string HastaAd { get; set; }
        [DataMember()]
        public string HastaSoyad { get; set; }
        [DataMember()]
        public string TCKN { get; set; }

        [DataMember()]
        public string[] KKList { get; set; }

        [DataMember()]
        public string KkDurum { get; set; }

        [DataMember()]
        public int ralsarelId { get; set; }

        [DataMember()]
        public string receteNo { get; set; }

        [DataMember()]
        public rxBasicInfo BasicInfo { get; set; }

        [DataMember()]
        public List<ralsarel_tbl_mustahzar_temel> NotMatchedProducts{ get; set; }

        [DataMember()]
        public List<MdlHastaRapor> HastaRaporListesi { get; set; }

        [DataMember()]
        public List<MdlMajistral> MajistralListesi { get; set; }

        [DataMember()]
        public List<MdlMuayene> MuayeneListesi { get; set; }

        [DataMember()]
        public List<MedulaRaporItem> SecilmisRaporListesi { get; set; }

        [DataMember()]
        public string HastaDogumTarihi { get; set; }

        [DataMember()]
        public string HastaCinsiyet { get; set; }

        [DataMember()]
        public string ReceteFaturaTuru { get; set; }

        [DataMember()]
        public string ReceteUyariMesaji { get; set; }

        [DataMember()]
        public List<MdlEskiIlac> EskiIlaclar { get; set; }

        [DataMember()]
        public string ReceteSeriNo { get; set; }

        /// <summary>
        /// UI -> Hizmet komunikasyonu
        /// </summary>
        [DataMember()]
        public EreceteDetay ERecete { get; set; }

        /// <summary>
        /// Uİ'da bu flag true set edildiğinde iptal / iade işlemi sırasında Medula'dan silinir.
        /// </summary>
        [DataMember()]
        public bool ReceteKaydedildi { get; set; }


        /// <summary>
        /// talep işlendiği sırada uyarı ekranlarının gelmesini istemiyorsak
        /// </summary>
        [DataMember()]
        public bool IsBrowserOperation { get; set; }



        /// <summary>
        /// Hastanın elindeki e-reçetelerden eksiye düşen ilaçların listesini tutar.
        /// </summary>
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> MajistralKKList { get; set; }

        [DataMember()]
        public bool CariDegisti { get; set; }

        /// <summary>
        /// Yurtdışı vatandaşlar için 99 ile başlayan sentetik TCKN
        /// </summary>
        [DataMember()]
        public string YurtdisiHastaTCKN { get; set; }

        [DataMember()]
        public string ReceteTuru { get; set; }

        [DataMember()]
        public string ReceteDonem { get; set; }

        [DataMember()]
        public string ReceteIlkIslemZamani { get; set; }

        [DataMember()]
        public string ReceteSonIslemZamani { get; set; }

        [DataMember()]
        public string ReceteKarekodDurumu { get; set; }

        [DataMember()]
        public string HastaTelefon2 { get; set; }

        [DataMember()]
        public string ReceteTarihi { get; set; }

        [DataMember()]
        public List<MdlIlacRapor> SecimRaporList { get; set; }

        [DataMember()]
        public List<MdlTeshis> TeshisList { get; set; }

        /// <summary>
        /// True when at least one diagnosis has one or more detail entries: diagnoses with 0 and 2
        /// details give true, while all-zero details or a null or empty TeshisList give false.
        /// </summary>
        public bool UyariKoduVar
        {
            get
            {
                if (TeshisList!= null && TeshisList.Count > 0)
                {
                    return TeshisList.Any(t => t.TeshisDetayListesi.Count > 0);
                }
                return false;
            }
        }

        [DataMember()]
        public bool ManuelRecete { get; set; }

        [DataMember()]
        public MedulaPageState State { get; set; }
        
        /// <summary>
        /// Joins four labelled NvList values with no separator; with ProtokolNo "12", TesisKodu
        /// "34" and no date entries the result is "Protokol No:12Tesis Kodu:34Recete Tarihi:İlaç
        /// Alım Tarihi:", since concatenating a null adds nothing.
        /// </summary>
        public override string ToString()
        {
            string protokolNo = "Protokol No:" + NvList?.FirstOrDefault(x => x.Name.Equals("ProtokolNo"))?.Value;
            string tesisKodu = "Tesis Kodu:" + NvList?.FirstOrDefault(x => x.Name.Equals("TesisKodu"))?.Value;
            string receteTarihi = "Recete Tarihi:" + NvList?.FirstOrDefault(x => x.Name.Equals("ReceteTarihi"))?.Value;
            string ilacAlimTarihi = "İlaç Alım Tarihi:" + NvList?.FirstOrDefault(x => x.Name.Equals("IlacAlimTarihi"))?.Value;

            return protokolNo + tesisKodu + receteTarihi + ilacAlimTarihi;
        }

        /// <summary>
        /// Picks the first SecimRaporList entry whose IlacAdi equals ilacAdi once all spaces are
        /// removed from both, so "ABC 100 MG" matches "ABC100MG"; a null or empty ilacAdi matches
        /// nothing and gives null. The chosen SeciliRapor then has five XML entities decoded, with
        /// &amp;amp; handled after &amp;lt;, so "&amp;amp;lt;" decodes once to "&amp;lt;" rather
        /// than on to "&lt;".
        /// </summary>
        public string SeciliRaporGetir(string ilacAdi)
        {
            string seciliRapor =  SecimRaporList.FirstOrDefault(x => !string.IsNullOrEmpty(ilacAdi) && x.IlacAdi.Replace(" ","").Equals(ilacAdi.Replace(" ", "")))?.SeciliRapor;
            if (seciliRapor == null)
                return null;

            return seciliRapor.Replace("&lt;", "<")?.Replace("&amp;", "&")?.Replace("&gt;", ">")?.Replace("&quot;", "\"")?.Replace("&apos;", "'");

        }

        /// <summary>
        /// General form of the FaturaTuru and EReceteNo lookups: the value of the first NvList
        /// entry whose name matches exactly, case included, or null.
        /// </summary>
        public string GetValue(string name)
        {
            return NvList?.FirstOrDefault(x => x.Name == name)?.Value;
        }

        /// <summary>
        /// Treats FileName as the prescription number: false for null, empty, whitespace or exactly
        /// "0", true otherwise, so "00" or " 0" still count as present.
        /// </summary>
        public bool ReceteNoVarMi()
        {
            if (!string.IsNullOrWhiteSpace(FileName) && !FileName.Equals("0"))
                return true;

            return false;
        }
        /// <summary>
        /// Assigns new empty lists instead of calling Clear, so any code still holding the old
        /// lists keeps their items while this object then reports none.
        /// </summary>
        public void ClearPatientList()
        {
            MuayeneListesi = new List<MdlMuayene>();
            HastaRaporListesi = new List<MdlHastaRapor>();
            EskiIlaclar = new List<MdlEskiIlac>();
        }

    }

    /// <summary>
    /// Basic prescription fields with private backing fields and no data contract attributes;
    /// AdSoyad and IsKagitRecete are derived from the stored values.
    /// </summary>
    public class rxBasicInfo
    {

        public rxBasicInfo()
        {

        }
        /// <summary>
        /// Keys each entry by the text before the first '|', so a name "ReceteTar|x" sets
        /// ReceteTarihi; unrecognised keys are skipped, a repeated key keeps its last value, and
        /// FaturaTuru and _ralsarelID stay unset.
        /// </summary>
        public rxBasicInfo(List<NameValue> values)
        {
            for (int i = 0; i < values.Count; i++)
            {
                // Split returns the whole name as element 0 when it has no '|', so plain keys such
                // as Ad work too.
                string name = values[i].Name.Split('|')[0];
                string value = values[i].Value;
                switch (name)
                {
                    case "ReceteNo":
                        ReceteNo = value;
                        break;
                    case "SonIslTar":
                        SonIslemTarihi = value;
                        break;
                    case "ReceteTar":
                        
                        ReceteTarihi = value;
                        break;
                    case "Ad":
                        Ad = value;
                        break;
                    case "Soyad":
                        Soyad = value;
                        break;
                    case "Kapsam":
                        Kapsam = value;
                        break;
                    case "Karekod":
                        Karekod = value;
                        break;
                    case "Cinsiyet":
                        Cinsiyet = value;
                        break;               
                    case "Barkodlu":
                        // Only the exact text "Evet" gives true; "evet", "EVET" or any other value
                        // gives false.
                        Barkodlu = value == "Evet";
                        break;
                }
            }
        }

        /// <summary>
        /// SonIslemTarihi comes before ReceteTarihi in this parameter list. FaturaTuru and _ralsarelID
        /// are not set here.
        /// </summary>
        public rxBasicInfo(string ReceteNo, string SonIslemTarihi, string ReceteTarihi, string Ad, string Soyad, string Kapsam, string Karekod, string Cinsiyet, bool Barkodlu)
        {
            this._ad = Ad;
            this._cinsiyet = Cinsiyet;
            this._kapsam = Kapsam;
            this._karekod = Karekod;
            this._receteNo = ReceteNo;
            this._receteTarihi = ReceteTarihi;
            this._sonIslemTarihi = SonIslemTarihi;
            this._soyad = Soyad;
            this._barkodlu = Barkodlu;
        }


        public int _ralsarelID { get; set; }

        private string _receteNo;
        public string ReceteNo { get { return _receteNo; } set { _receteNo = value; } }

        private string _sonIslemTarihi;
        public string SonIslemTarihi { get { return _sonIslemTarihi; } set { _sonIslemTarihi = value; } }

        private string _receteTarihi;
        public string ReceteTarihi { get { return _receteTarihi; } set { _receteTarihi = value; } }

        private string _ad;
        public string Ad { get { return _ad; } set { _ad = value; } }


        private string _soyad;
        public string Soyad { get { return _soyad; } set { _soyad = value; } }


        private string _kapsam;
        public string Kapsam { get { return _kapsam; } set { _kapsam = value; } }

        private string _karekod;
        public string Karekod { get { return _karekod; } set { _karekod = value; } }

        private string _cinsiyet;
        /// <summary> Erkek </summary>
        public string Cinsiyet { get { return _cinsiyet; } set { _cinsiyet = value; } }

        /// <summary>
        /// Cinsiyet parametresi K olarak geliyor ise kağıt reçetedir
        /// </summary>
        public bool IsKagitRecete => Cinsiyet == "K";

        private string _faturaTuru;
        public string FaturaTuru { get { return _faturaTuru; } set { _faturaTuru = value; } }

        private bool _barkodlu;
        /// <summary>
        /// Reçete Barkodlu ise True
        /// </summary>
        public bool Barkodlu { get { return _barkodlu; } set { _barkodlu = value; } }

        /// <summary>
        /// Ad + " " + Soyad
        /// </summary>
        public string AdSoyad
        {
            get
            {
                // Trims each part on its own before joining with one space, so " A " and "B " give
                // "A B"; both Ad and Soyad must be non-null or Trim throws.
                return Ad.Trim() + " " + Soyad.Trim();
            }

        }

    }
}
