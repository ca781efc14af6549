namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_takvim_appointment_jobs : DataBaseTypes {
        private int jobs_history_idField;
        
        private int check_list_idField;
        
        private System.DateTime baslangic_tarihField;
        
        private System.DateTime bitis_tarihField;
        
        private int appointment_kullanici_idField;
        
        private bool yapildi_miField;
        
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
        public System.DateTime baslangic_tarih {
            get {
                return this.baslangic_tarihField;
            }
            set {
                this.baslangic_tarihField = value;
                RaisePropertyChanged("baslangic_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_tarih {
            get {
                return this.bitis_tarihField;
            }
            set {
                this.bitis_tarihField = value;
                RaisePropertyChanged("bitis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int appointment_kullanici_id {
            get {
                return this.appointment_kullanici_idField;
            }
            set {
                this.appointment_kullanici_idField = value;
                RaisePropertyChanged("appointment_kullanici_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yapildi_mi {
            get {
                return this.yapildi_miField;
            }
            set {
                this.yapildi_miField = value;
                RaisePropertyChanged("yapildi_mi");
            }
        }
        
        public class ColumnNames {
            public const string jobs_history_id = "jobs_history_id";
            public const string check_list_id = "check_list_id";
            public const string baslangic_tarih = "baslangic_tarih";
            public const string bitis_tarih = "bitis_tarih";
            public const string appointment_kullanici_id = "appointment_kullanici_id";
            public const string yapildi_mi = "yapildi_mi";
        }
    }
}
