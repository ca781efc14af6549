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
    public class ralsarel_tbl_eski_ilaclar : DataBaseTypes
    {
        private int idField;

        private int hasta_idField;

        private string recete_noField;

        private string ilac_adiField;

        private int ilac_idField;

        private System.DateTime recete_tarihiField;

        private System.DateTime ilac_alim_tarihiField;

        private System.DateTime verilebilecegi_tarihField;

        private int adetField;

        private string ilac_kullanimiField;

        private string rapor_teshisiField;

        private string urun_barkodField;

        private string uyari_koduField;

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
        public int hasta_id
        {
            get
            {
                return hasta_idField;
            }

            set
            {
                hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no
        {
            get
            {
                return recete_noField;
            }

            set
            {
                recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_adi
        {
            get
            {
                return ilac_adiField;
            }

            set
            {
                ilac_adiField = value;
                RaisePropertyChanged("ilac_adi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_id
        {
            get
            {
                return ilac_idField;
            }

            set
            {
                ilac_idField = value;
                RaisePropertyChanged("ilac_id");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi
        {
            get
            {
                return recete_tarihiField;
            }

            set
            {
                recete_tarihiField = value;
                RaisePropertyChanged("recete_tarihi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi
        {
            get
            {
                return ilac_alim_tarihiField;
            }

            set
            {
                ilac_alim_tarihiField = value;
                RaisePropertyChanged("ilac_alim_tarihi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih
        {
            get
            {
                return verilebilecegi_tarihField;
            }

            set
            {
                verilebilecegi_tarihField = value;
                RaisePropertyChanged("verilebilecegi_tarih");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet
        {
            get
            {
                return adetField;
            }

            set
            {
                adetField = value;
                RaisePropertyChanged("adet");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_kullanimi
        {
            get
            {
                return ilac_kullanimiField;
            }

            set
            {
                ilac_kullanimiField = value;
                RaisePropertyChanged("ilac_kullanimi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_teshisi
        {
            get
            {
                return rapor_teshisiField;
            }

            set
            {
                rapor_teshisiField = value;
                RaisePropertyChanged("rapor_teshisi");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod
        {
            get
            {
                return urun_barkodField;
            }

            set
            {
                urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari_kodu
        {
            get
            {
                return uyari_koduField;
            }

            set
            {
                uyari_koduField = value;
                RaisePropertyChanged("uyari_kodu");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string recete_no = "recete_no";
            public const string ilac_adi = "ilac_adi";
            public const string ilac_id = "ilac_id";
            public const string recete_tarihi = "recete_tarihi";
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";
            public const string verilebilecegi_tarih = "verilebilecegi_tarih";
            public const string adet = "adet";
            public const string ilac_kullanimi = "ilac_kullanimi";
            public const string rapor_teshisi = "rapor_teshisi";
            public const string urun_barkod = "urun_barkod";
            public const string uyari_kodu = "uyari_kodu";
        }
    }
}
