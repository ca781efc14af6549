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
    public class ralsarel_view_karekod_bilgi : DataBaseTypes
    {

		private int qr_code_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id
        {
            get
            {
                return this.qr_code_idField;
            }
            set
            {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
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

		private int alis_fatura_kalem_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_fatura_kalem_id
        {
            get
            {
                return this.alis_fatura_kalem_idField;
            }
            set
            {
                this.alis_fatura_kalem_idField = value;
                RaisePropertyChanged("alis_fatura_kalem_id");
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

		private bool alis_bildirimiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool alis_bildirimi
        {
            get
            {
                return this.alis_bildirimiField;
            }
            set
            {
                this.alis_bildirimiField = value;
                RaisePropertyChanged("alis_bildirimi");
            }
        }

		private int satis_fatura_kalem_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_kalem_id
        {
            get
            {
                return this.satis_fatura_kalem_idField;
            }
            set
            {
                this.satis_fatura_kalem_idField = value;
                RaisePropertyChanged("satis_fatura_kalem_id");
            }
        }

		private bool satis_bildirimiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_bildirimi
        {
            get
            {
                return this.satis_bildirimiField;
            }
            set
            {
                this.satis_bildirimiField = value;
                RaisePropertyChanged("satis_bildirimi");
            }
        }

		private int takas_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_id
        {
            get
            {
                return this.takas_idField;
            }
            set
            {
                this.takas_idField = value;
                RaisePropertyChanged("takas_id");
            }
        }

		private int takas_tipiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi
        {
            get
            {
                return this.takas_tipiField;
            }
            set
            {
                this.takas_tipiField = value;
                RaisePropertyChanged("takas_tipi");
            }
        }

		private bool takas_bildirimiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool takas_bildirimi
        {
            get
            {
                return this.takas_bildirimiField;
            }
            set
            {
                this.takas_bildirimiField = value;
                RaisePropertyChanged("takas_bildirimi");
            }
        }

		private int emanet_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_id
        {
            get
            {
                return this.emanet_idField;
            }
            set
            {
                this.emanet_idField = value;
                RaisePropertyChanged("emanet_id");
            }
        }

		private bool stokta_miField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool stokta_mi
        {
            get
            {
                return this.stokta_miField;
            }
            set
            {
                this.stokta_miField = value;
                RaisePropertyChanged("stokta_mi");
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

		private int son_islem_its_kodField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_islem_its_kod
        {
            get
            {
                return this.son_islem_its_kodField;
            }
            set
            {
                this.son_islem_its_kodField = value;
                RaisePropertyChanged("son_islem_its_kod");
            }
        }

		private bool aktifField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif
        {
            get
            {
                return this.aktifField;
            }
            set
            {
                this.aktifField = value;
                RaisePropertyChanged("aktif");
            }
        }

		private int alim_iade_kalem_idField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alim_iade_kalem_id
        {
            get
            {
                return this.alim_iade_kalem_idField;
            }
            set
            {
                this.alim_iade_kalem_idField = value;
                RaisePropertyChanged("alim_iade_kalem_id");
            }
        }

		private bool alim_iade_bildirimiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool alim_iade_bildirimi
        {
            get
            {
                return this.alim_iade_bildirimiField;
            }
            set
            {
                this.alim_iade_bildirimiField = value;
                RaisePropertyChanged("alim_iade_bildirimi");
            }
        }

		private string its_sonucField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string its_sonuc
        {
            get
            {
                return this.its_sonucField;
            }
            set
            {
                this.its_sonucField = value;
                RaisePropertyChanged("its_sonuc");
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

        public ralsarel_view_karekod_bilgi()
        {
        }

        public class ColumnNames
        {
            public const string qr_code_id = "qr_code_id";
            public const string global_ticaret_numarasi = "global_ticaret_numarasi";
            public const string miad = "miad";
            public const string parti_numarasi = "parti_numarasi";
            public const string seri_numarasi = "seri_numarasi";
            public const string karekod_durum = "karekod_durum";
            public const string alis_fatura_kalem_id = "alis_fatura_kalem_id";
            public const string urun_id = "urun_id";
            public const string alis_bildirimi = "alis_bildirimi";
            public const string satis_fatura_kalem_id = "satis_fatura_kalem_id";
            public const string satis_bildirimi = "satis_bildirimi";
            public const string takas_id = "takas_id";
            public const string takas_tipi = "takas_tipi";
            public const string takas_bildirimi = "takas_bildirimi";
            public const string emanet_id = "emanet_id";
            public const string stokta_mi = "stokta_mi";
            public const string bulundugu_yer = "bulundugu_yer";
            public const string son_islem_its_kod = "son_islem_its_kod";
            public const string aktif = "aktif";
            public const string alim_iade_kalem_id = "alim_iade_kalem_id";
            public const string alim_iade_bildirimi = "alim_iade_bildirimi";
            public const string its_sonuc = "its_sonuc";
            public const string manuel_karekod = "manuel_karekod";
            public const string urun_adi = "urun_adi";
            public const string durum = "durum";

        }
    }
}
