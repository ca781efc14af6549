namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_gun_sonu_rapor : DataBaseTypes {
        
        private int op_typeField;
        
        private System.DateTime islem_tarihField;
        
        private string kullaniciField;
        
        private int cari_idField;
        
        private string cari_adiField;
        
        private string islem_turuField;
        
        private decimal tutarField;
        
        private int op_idField;
        
        private int op_sub_typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int op_type {
            get {
                return this.op_typeField;
            }
            set {
                this.op_typeField = value;
                RaisePropertyChanged("op_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarih {
            get {
                return this.islem_tarihField;
            }
            set {
                this.islem_tarihField = value;
                RaisePropertyChanged("islem_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici {
            get {
                return this.kullaniciField;
            }
            set {
                this.kullaniciField = value;
                RaisePropertyChanged("kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_adi {
            get {
                return this.cari_adiField;
            }
            set {
                this.cari_adiField = value;
                RaisePropertyChanged("cari_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_turu {
            get {
                return this.islem_turuField;
            }
            set {
                this.islem_turuField = value;
                RaisePropertyChanged("islem_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int op_id {
            get {
                return this.op_idField;
            }
            set {
                this.op_idField = value;
                RaisePropertyChanged("op_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int op_sub_type {
            get {
                return this.op_sub_typeField;
            }
            set {
                this.op_sub_typeField = value;
                RaisePropertyChanged("op_sub_type");
            }
        }

        public class ColumnNames
        {
            public const string op_type = "op_type";
            public const string islem_tarih = "islem_tarih";
            public const string kullanici = "kullanici";
            public const string cari_id = "cari_id";
            public const string cari_adi = "cari_adi";
            public const string islem_turu = "islem_turu";
            public const string tutar = "tutar";
            public const string op_id = "op_id";
            public const string op_sub_type = "op_sub_type";
        }
    }
}
