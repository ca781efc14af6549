namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class ralsarel_tbl_cek_senet_durum : DataBaseTypes {
        
        private int idField;
        
        private int cari_hareket_idField;
        
        private int durumField;
        
        private System.DateTime islem_tarihiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hareket_id {
            get {
                return this.cari_hareket_idField;
            }
            set {
                this.cari_hareket_idField = value;
                RaisePropertyChanged("cari_hareket_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                RaisePropertyChanged("durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }

public partial class ColumnNames {
            
            public const string id = "id";
            
            public const string cari_hareket_id = "cari_hareket_id";
            
            public const string durum = "durum";
            
            public const string islem_tarihi = "islem_tarihi";
        }
    }
}
