namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    using RALSAREL.Common.Objects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_tahsilat_odeme : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private int idField;
        
        private int tipField;
        
        private int durumField;
        
        private bool bilgi_fisi_miField;
        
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
        public int tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
                RaisePropertyChanged("tip");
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
        public bool bilgi_fisi_mi {
            get {
                return this.bilgi_fisi_miField;
            }
            set {
                this.bilgi_fisi_miField = value;
                RaisePropertyChanged("bilgi_fisi_mi");
            }
        }

        public partial class ColumnNames
        {

            public const string id = "id";

            public const string tip = "tip";

            public const string durum = "durum";

            public const string bilgi_fisi_mi = "bilgi_fisi_mi";
        }
    }
}
