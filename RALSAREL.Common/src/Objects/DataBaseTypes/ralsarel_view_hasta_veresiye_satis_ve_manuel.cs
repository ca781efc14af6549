using System;
using System.Diagnostics;
using System.Xml.Serialization;

// 
// Bu kodu xsd tarafından otomatik olarak oluşturuldu, sürüm =2.0.50727.3038.
// 

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_hasta_veresiye_satis_ve_manuel : DataBaseTypes
    {

        private long idField;

        private int satis_noField;

        private System.DateTime islem_tarihiField;

        private string kullaniciField;

        private int hasta_idField;

        private string hasta_adiField;

        private string islem_turuField;

        private decimal tutarField;

        private decimal odemeField;

        private decimal kalanField;

        private System.DateTime vadeField;

        private string telField;

        private string gsmField;

        private int kurum_idField;

        private int hasta_grupField;

        private decimal borc_bakiyeField;

        private int islem_tipiField;

        private string islem_noField;

        private int user_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_no
        {
            get
            {
                return this.satis_noField;
            }
            set
            {
                this.satis_noField = value;
                RaisePropertyChanged("satis_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici
        {
            get
            {
                return this.kullaniciField;
            }
            set
            {
                this.kullaniciField = value;
                RaisePropertyChanged("kullanici");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_turu
        {
            get
            {
                return this.islem_turuField;
            }
            set
            {
                this.islem_turuField = value;
                RaisePropertyChanged("islem_turu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get
            {
                return this.tutarField;
            }
            set
            {
                this.tutarField = value;
                RaisePropertyChanged("tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odeme
        {
            get
            {
                return this.odemeField;
            }
            set
            {
                this.odemeField = value;
                RaisePropertyChanged("odeme");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalan
        {
            get
            {
                return this.kalanField;
            }
            set
            {
                this.kalanField = value;
                RaisePropertyChanged("kalan");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade
        {
            get
            {
                return this.vadeField;
            }
            set
            {
                this.vadeField = value;
                RaisePropertyChanged("vade");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
                RaisePropertyChanged("tel");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm
        {
            get
            {
                return this.gsmField;
            }
            set
            {
                this.gsmField = value;
                RaisePropertyChanged("gsm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id
        {
            get
            {
                return this.kurum_idField;
            }
            set
            {
                this.kurum_idField = value;
                RaisePropertyChanged("kurum_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_grup
        {
            get
            {
                return this.hasta_grupField;
            }
            set
            {
                this.hasta_grupField = value;
                RaisePropertyChanged("hasta_grup");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye
        {
            get
            {
                return this.borc_bakiyeField;
            }
            set
            {
                this.borc_bakiyeField = value;
                RaisePropertyChanged("borc_bakiye");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no
        {
            get
            {
                return this.islem_noField;
            }
            set
            {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
				RaisePropertyChanged("user_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_no = "satis_no";
            public const string islem_tarihi = "islem_tarihi";
            public const string kullanici = "kullanici";
            public const string hasta_id = "hasta_id";
            public const string hasta_adi = "hasta_adi";
            public const string islem_turu = "islem_turu";
            public const string tutar = "tutar";
            public const string odeme = "odeme";
            public const string kalan = "kalan";
            public const string vade = "vade";
            public const string tel = "tel";
            public const string gsm = "gsm";
            public const string kurum_id = "kurum_id";
            public const string hasta_grup = "hasta_grup";
            public const string borc_bakiye = "borc_bakiye";
            public const string islem_tipi = "islem_tipi";
            public const string islem_no = "islem_no";
            public const string user_id = "user_id";
        }

    }
}
