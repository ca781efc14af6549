using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]  
    public class ralsarel_view_gecmis_sayim_karekod_bilgi : DataBaseTypes
    {

		private int idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

		private int urun_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

		private int sayim_bilgi_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sayim_bilgi_id
        {
            get
            {
                return this.sayim_bilgi_idField;
            }
            set
            {
                this.sayim_bilgi_idField = value;
                RaisePropertyChanged("sayim_bilgi_id");
            }
        }

		private int qr_kod_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_kod_id
        {
            get
            {
                return this.qr_kod_idField;
            }
            set
            {
                this.qr_kod_idField = value;
                RaisePropertyChanged("qr_kod_id");
            }
        }

		private string global_ticaret_numarasiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string global_ticaret_numarasi
        {
            get
            {
                return this.global_ticaret_numarasiField;
            }
            set
            {
                this.global_ticaret_numarasiField = value;
                RaisePropertyChanged("global_ticaret_numarasi");
            }
        }

		private System.DateTime miadField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad
        {
            get
            {
                return this.miadField;
            }
            set
            {
                this.miadField = value;
                RaisePropertyChanged("miad");
            }
        }

		private string parti_numarasiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_numarasi
        {
            get
            {
                return this.parti_numarasiField;
            }
            set
            {
                this.parti_numarasiField = value;
                RaisePropertyChanged("parti_numarasi");
            }
        }

		private string seri_numarasiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_numarasi
        {
            get
            {
                return this.seri_numarasiField;
            }
            set
            {
                this.seri_numarasiField = value;
                RaisePropertyChanged("seri_numarasi");
            }
        }

		private int bulundugu_yerField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bulundugu_yer
        {
            get
            {
                return this.bulundugu_yerField;
            }
            set
            {
                this.bulundugu_yerField = value;
                RaisePropertyChanged("bulundugu_yer");
            }
        }

		private int giris_kullaniciField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int giris_kullanici
        {
            get
            {
                return this.giris_kullaniciField;
            }
            set
            {
                this.giris_kullaniciField = value;
                RaisePropertyChanged("giris_kullanici");
            }
        }

		private int durumField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int durum
        {
            get
            {
                return this.durumField;
            }
            set
            {
                this.durumField = value;
                RaisePropertyChanged("durum");
            }
        }

		private bool manuel_karekodField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool manuel_karekod
        {
            get
            {
                return this.manuel_karekodField;
            }
            set
            {
                this.manuel_karekodField = value;
                RaisePropertyChanged("manuel_karekod");
            }
        }

        private string urun_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }

        private string kullanici_adiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi
        {
            get
            {
                return this.kullanici_adiField;
            }
            set
            {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
            }
        }

        private int karekod_durumField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int karekod_durum
        {
            get
            {
                return this.karekod_durumField;
            }
            set
            {
                this.karekod_durumField = value;
                RaisePropertyChanged("karekod_durum");
            }
        }

        public ralsarel_view_gecmis_sayim_karekod_bilgi()
        {
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string sayim_bilgi_id = "sayim_bilgi_id";
            public const string qr_kod_id = "qr_kod_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string bulundugu_yer = "bulundugu_yer";
            public const string giris_kullanici = "giris_kullanici";
            public const string durum = "durum";
            public const string manuel_karekod = "manuel_karekod";
            public const string urun_adi = "urun_adi";
            public const string kullanici_adi = "kullanici_adi";
            public const string karekod_durum = "karekod_durum";

        }
    }
}
