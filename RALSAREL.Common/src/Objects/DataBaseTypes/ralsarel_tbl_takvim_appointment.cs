namespace RALSAREL.Common.Objects.DataBaseTypes {

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_takvim_appointment : DataBaseTypes {
        
        private string appointment_idField;
        
        private string subjectField;
        
        private string bodyField;
        
        private System.DateTime start_dateField;
        
        private System.DateTime end_dateField;
        
        private bool is_all_day_eventField;
        
        private string recurrence_patternField;
        
        private string categoryField;
        
        private string timer_makerField;
        
        private string urlField;
        
        private string locationField;
        
        private bool is_checkedField;
        
        private bool cek_senet_uyarisiField;
        
        private int islem_tipiField;
        
        private int idField;
        
        private bool emanet_uyarisiField;
        
        private int gorev_tipiField;
        
        private bool aktif_miField;

        private int ekleyen_idField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                RaisePropertyChanged("subject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                RaisePropertyChanged("body");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime start_date {
            get {
                return this.start_dateField;
            }
            set {
                this.start_dateField = value;
                RaisePropertyChanged("start_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
                RaisePropertyChanged("end_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_all_day_event {
            get {
                return this.is_all_day_eventField;
            }
            set {
                this.is_all_day_eventField = value;
                RaisePropertyChanged("is_all_day_event");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recurrence_pattern {
            get {
                return this.recurrence_patternField;
            }
            set {
                this.recurrence_patternField = value;
                RaisePropertyChanged("recurrence_pattern");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                RaisePropertyChanged("category");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string timer_maker {
            get {
                return this.timer_makerField;
            }
            set {
                this.timer_makerField = value;
                RaisePropertyChanged("timer_maker");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
                RaisePropertyChanged("url");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                RaisePropertyChanged("location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_checked {
            get {
                return this.is_checkedField;
            }
            set {
                this.is_checkedField = value;
                RaisePropertyChanged("is_checked");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cek_senet_uyarisi {
            get {
                return this.cek_senet_uyarisiField;
            }
            set {
                this.cek_senet_uyarisiField = value;
                RaisePropertyChanged("cek_senet_uyarisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_uyarisi {
            get {
                return this.emanet_uyarisiField;
            }
            set {
                this.emanet_uyarisiField = value;
                RaisePropertyChanged("emanet_uyarisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gorev_tipi {
            get {
                return this.gorev_tipiField;
            }
            set {
                this.gorev_tipiField = value;
                RaisePropertyChanged("gorev_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif_mi {
            get {
                return this.aktif_miField;
            }
            set {
                this.aktif_miField = value;
                RaisePropertyChanged("aktif_mi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ekleyen_id {
            get {
                return this.ekleyen_idField;
            }
            set {
                this.ekleyen_idField = value;
                RaisePropertyChanged("ekleyen_id");
            }
        }

        public class ColumnNames
        {
            
            public const string appointment_id = "appointment_id";
            public const string subject = "subject";
            public const string body = "body";
            public const string start_date = "start_date";
            public const string end_date = "end_date";
            public const string is_all_day_event = "is_all_day_event";
            public const string recurrence_pattern = "recurrence_pattern";
            public const string category = "category";
            public const string timer_maker = "timer_maker";
            public const string url = "url";
            public const string location = "location";
            public const string is_checked = "is_checked";
            public const string cek_senet_uyarisi = "cek_senet_uyarisi";
            public const string islem_tipi = "islem_tipi";
            public const string id = "id";
            public const string emanet_uyarisi = "emanet_uyarisi";
            public const string gorev_tipi = "gorev_tipi";
            public const string aktif_mi = "aktif_mi";
            public const string ekleyen_id = "ekleyen_id";
        }
    }

}
