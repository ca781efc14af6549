#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_hasta_takip:DataBaseTypes {
        
        private int idField;
        
        private int hasta_idField;
        
        private System.DateTime tarihField;
        
        private string ktansiyonField;
        
        private string btansiyonField;
        
        private string asekerField;
        
        private string tsekerField;
        
        private string totalkolesterolField;
        
        private string ldlkolesterolField;
        
        private string hdlkolesterolField;
        
        private string trikolesterolField;
        
        private string nabizField;
        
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
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ktansiyon {
            get {
                return this.ktansiyonField;
            }
            set {
                this.ktansiyonField = value;
                RaisePropertyChanged("ktansiyon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string btansiyon {
            get {
                return this.btansiyonField;
            }
            set {
                this.btansiyonField = value;
                RaisePropertyChanged("btansiyon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aseker {
            get {
                return this.asekerField;
            }
            set {
                this.asekerField = value;
                RaisePropertyChanged("aseker");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tseker {
            get {
                return this.tsekerField;
            }
            set {
                this.tsekerField = value;
                RaisePropertyChanged("tseker");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totalkolesterol {
            get {
                return this.totalkolesterolField;
            }
            set {
                this.totalkolesterolField = value;
                RaisePropertyChanged("totalkolesterol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ldlkolesterol {
            get {
                return this.ldlkolesterolField;
            }
            set {
                this.ldlkolesterolField = value;
                RaisePropertyChanged("ldlkolesterol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hdlkolesterol {
            get {
                return this.hdlkolesterolField;
            }
            set {
                this.hdlkolesterolField = value;
                RaisePropertyChanged("hdlkolesterol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string trikolesterol {
            get {
                return this.trikolesterolField;
            }
            set {
                this.trikolesterolField = value;
                RaisePropertyChanged("trikolesterol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nabiz {
            get {
                return this.nabizField;
            }
            set {
                this.nabizField = value;
                RaisePropertyChanged("nabiz");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string tarih = "tarih";
            public const string ktansiyon = "ktansiyon";
            public const string btansiyon = "btansiyon";
            public const string aseker = "aseker";
            public const string tseker = "tseker";
            public const string totalkolesterol = "totalkolesterol";
            public const string ldlkolesterol = "ldlkolesterol";
            public const string hdlkolesterol = "hdlkolesterol";
            public const string trikolesterol = "trikolesterol";
            public const string nabiz = "nabiz";
        }
    }
}

#pragma warning restore 1591
