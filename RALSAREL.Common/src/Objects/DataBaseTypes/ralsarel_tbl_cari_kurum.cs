using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_cari_kurum : DataBaseTypes
    {
        private int idField;

        private string kurumkoduField;

        private string kurumadiField;

        private string vergidairesiField;

        private string verginoField;

        private string adresField;

        private string glnnoField;

        private string tel1Field;

        private string tel2Field;

        private string faxField;

        private string epostaField;

        private string webField;

        private int kurum_turuField;

        private string ulkeField;

        private string ozelkod1Field;

        private decimal ozelindirimoraniField;

        private string muhasebekoduField;

        private bool eczanebedeliuygulaField;

        private string ilgiliField;

        private bool ozelkurumField;

        private int recetegecerliliksuresiField;

        private int kurum_odeme_tipiField;

        private bool ana_kurumField;

        private bool ilac_katilim_payi_elden_tahsilatField;

        private bool fiyat_farki_kuruma_isleField;

        private bool fiyat_farkina_ek_iskonto_uygulaField;

        private string search_textField;

        private int il_koduField;

        private string ilce_adiField;

        private string uts_kurum_koduField;

        private string yetkili_adField;

        private string yetkili_soyadField;

        private int kamu_kurumuField;

        private int efatura_iban_idField;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return idField;
            }

            set
            {
                idField = value;
                RaisePropertyChanged("id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurumkodu
        {
            get
            {
                return kurumkoduField;
            }

            set
            {
                kurumkoduField = value;
                RaisePropertyChanged("kurumkodu");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurumadi
        {
            get
            {
                return kurumadiField;
            }

            set
            {
                kurumadiField = value;
                RaisePropertyChanged("kurumadi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergidairesi
        {
            get
            {
                return vergidairesiField;
            }

            set
            {
                vergidairesiField = value;
                RaisePropertyChanged("vergidairesi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergino
        {
            get
            {
                return verginoField;
            }

            set
            {
                verginoField = value;
                RaisePropertyChanged("vergino");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get
            {
                return adresField;
            }

            set
            {
                adresField = value;
                RaisePropertyChanged("adres");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string glnno
        {
            get
            {
                return glnnoField;
            }

            set
            {
                glnnoField = value;
                RaisePropertyChanged("glnno");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1
        {
            get
            {
                return tel1Field;
            }

            set
            {
                tel1Field = value;
                RaisePropertyChanged("tel1");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel2
        {
            get
            {
                return tel2Field;
            }

            set
            {
                tel2Field = value;
                RaisePropertyChanged("tel2");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fax
        {
            get
            {
                return faxField;
            }

            set
            {
                faxField = value;
                RaisePropertyChanged("fax");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eposta
        {
            get
            {
                return epostaField;
            }

            set
            {
                epostaField = value;
                RaisePropertyChanged("eposta");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string web
        {
            get
            {
                return webField;
            }

            set
            {
                webField = value;
                RaisePropertyChanged("web");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_turu
        {
            get
            {
                return kurum_turuField;
            }

            set
            {
                kurum_turuField = value;
                RaisePropertyChanged("kurum_turu");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ulke
        {
            get
            {
                return ulkeField;
            }

            set
            {
                ulkeField = value;
                RaisePropertyChanged("ulke");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ozelkod1
        {
            get
            {
                return ozelkod1Field;
            }

            set
            {
                ozelkod1Field = value;
                RaisePropertyChanged("ozelkod1");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozelindirimorani
        {
            get
            {
                return ozelindirimoraniField;
            }

            set
            {
                ozelindirimoraniField = value;
                RaisePropertyChanged("ozelindirimorani");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string muhasebekodu
        {
            get
            {
                return muhasebekoduField;
            }

            set
            {
                muhasebekoduField = value;
                RaisePropertyChanged("muhasebekodu");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool eczanebedeliuygula
        {
            get
            {
                return eczanebedeliuygulaField;
            }

            set
            {
                eczanebedeliuygulaField = value;
                RaisePropertyChanged("eczanebedeliuygula");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili
        {
            get
            {
                return ilgiliField;
            }

            set
            {
                ilgiliField = value;
                RaisePropertyChanged("ilgili");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ozelkurum
        {
            get
            {
                return ozelkurumField;
            }

            set
            {
                ozelkurumField = value;
                RaisePropertyChanged("ozelkurum");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recetegecerliliksuresi
        {
            get
            {
                return recetegecerliliksuresiField;
            }

            set
            {
                recetegecerliliksuresiField = value;
                RaisePropertyChanged("recetegecerliliksuresi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_odeme_tipi
        {
            get
            {
                return kurum_odeme_tipiField;
            }

            set
            {
                kurum_odeme_tipiField = value;
                RaisePropertyChanged("kurum_odeme_tipi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ana_kurum
        {
            get
            {
                return ana_kurumField;
            }

            set
            {
                ana_kurumField = value;
                RaisePropertyChanged("ana_kurum");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ilac_katilim_payi_elden_tahsilat
        {
            get
            {
                return ilac_katilim_payi_elden_tahsilatField;
            }

            set
            {
                ilac_katilim_payi_elden_tahsilatField = value;
                RaisePropertyChanged("ilac_katilim_payi_elden_tahsilat");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_farki_kuruma_isle
        {
            get
            {
                return fiyat_farki_kuruma_isleField;
            }

            set
            {
                fiyat_farki_kuruma_isleField = value;
                RaisePropertyChanged("fiyat_farki_kuruma_isle");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_farkina_ek_iskonto_uygula
        {
            get
            {
                return fiyat_farkina_ek_iskonto_uygulaField;
            }

            set
            {
                fiyat_farkina_ek_iskonto_uygulaField = value;
                RaisePropertyChanged("fiyat_farkina_ek_iskonto_uygula");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string search_text
        {
            get
            {
                return search_textField;
            }

            set
            {
                search_textField = value;
                RaisePropertyChanged("search_text");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int il_kodu
        {
            get
            {
                return il_koduField;
            }

            set
            {
                il_koduField = value;
                RaisePropertyChanged("il_kodu");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilce_adi
        {
            get
            {
                return ilce_adiField;
            }

            set
            {
                ilce_adiField = value;
                RaisePropertyChanged("ilce_adi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uts_kurum_kodu
        {
            get
            {
                return uts_kurum_koduField;
            }

            set
            {
                uts_kurum_koduField = value;
                RaisePropertyChanged("uts_kurum_kodu");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yetkili_ad
        {
            get
            {
                return yetkili_adField;
            }

            set
            {
                yetkili_adField = value;
                RaisePropertyChanged("yetkili_ad");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yetkili_soyad
        {
            get
            {
                return yetkili_soyadField;
            }

            set
            {
                yetkili_soyadField = value;
                RaisePropertyChanged("yetkili_soyad");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kamu_kurumu
        {
            get
            {
                return kamu_kurumuField;
            }

            set
            {
                kamu_kurumuField = value;
                RaisePropertyChanged("kamu_kurumu");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int efatura_iban_id
        {
            get
            {
                return efatura_iban_idField;
            }

            set
            {
                efatura_iban_idField = value;
                RaisePropertyChanged("efatura_iban_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string kurumkodu = "kurumkodu";
            public const string kurumadi = "kurumadi";
            public const string vergidairesi = "vergidairesi";
            public const string vergino = "vergino";
            public const string adres = "adres";
            public const string glnno = "glnno";
            public const string tel1 = "tel1";
            public const string tel2 = "tel2";
            public const string fax = "fax";
            public const string eposta = "eposta";
            public const string web = "web";
            public const string kurum_turu = "kurum_turu";
            public const string ulke = "ulke";
            public const string ozelkod1 = "ozelkod1";
            public const string ozelindirimorani = "ozelindirimorani";
            public const string muhasebekodu = "muhasebekodu";
            public const string eczanebedeliuygula = "eczanebedeliuygula";
            public const string ilgili = "ilgili";
            public const string ozelkurum = "ozelkurum";
            public const string recetegecerliliksuresi = "recetegecerliliksuresi";
            public const string kurum_odeme_tipi = "kurum_odeme_tipi";
            public const string ana_kurum = "ana_kurum";
            public const string ilac_katilim_payi_elden_tahsilat = "ilac_katilim_payi_elden_tahsilat";
            public const string fiyat_farki_kuruma_isle = "fiyat_farki_kuruma_isle";
            public const string fiyat_farkina_ek_iskonto_uygula = "fiyat_farkina_ek_iskonto_uygula";
            public const string search_text = "search_text";
            public const string il_kodu = "il_kodu";
            public const string ilce_adi = "ilce_adi";
            public const string uts_kurum_kodu = "uts_kurum_kodu";
            public const string yetkili_ad = "yetkili_ad";
            public const string yetkili_soyad = "yetkili_soyad";
            public const string kamu_kurumu = "kamu_kurumu";
            public const string efatura_iban_id = "efatura_iban_id";
        }
    }
}
