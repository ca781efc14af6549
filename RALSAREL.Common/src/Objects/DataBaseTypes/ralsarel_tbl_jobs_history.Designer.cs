namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
     
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]    
    public partial class ralsarel_tbl_jobs_history : DataBaseTypes {
        
        private int jobs_history_idField;
        
        private int check_list_idField;
        
        private System.DateTime tarihField;
        
        private string appointment_idField;

        private int kullanici_idField;



        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int jobs_history_id {
            get {
                return this.jobs_history_idField;
            }
            set {
                this.jobs_history_idField = value;
                RaisePropertyChanged("jobs_history_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int check_list_id {
            get {
                return this.check_list_idField;
            }
            set {
                this.check_list_idField = value;
                RaisePropertyChanged("check_list_id");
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
        public string appointment_id {
            get {
                return this.appointment_idField;
            }
            set {
                this.appointment_idField = value;
                RaisePropertyChanged("appointment_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return this.kullanici_idField;
            }
            set
            {
                this.kullanici_idField = value;
                RaisePropertyChanged("kullanici_id");
            }
        }

         public partial class ColumnNames {
            
            public const string jobs_history_id = "jobs_history_id";
            
            public const string check_list_id = "check_list_id";
            
            public const string tarih = "tarih";
            
            public const string appointment_id = "appointment_id";

            public const string kullanici_id = "kullanici_id";
        }
    }
}
