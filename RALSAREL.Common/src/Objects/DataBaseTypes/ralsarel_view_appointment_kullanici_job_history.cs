using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;


namespace RALSAREL.Common.Objects.DataBaseTypes
{
	/// <summary>
	/// Represents a row of the ralsarel_view_appointment_kullanici_job_history view.
	/// </summary>
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class ralsarel_view_appointment_kullanici_job_history : DataBaseTypes
	{
		
		// Internal member variables specific to the ralsarel_view_appointment_kullanici_job_history class.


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
        private int check_list_idField;
        private string gorevField;
        private int appointment_kullanici_idField;
        private int kullanici_idField;
        private string kullanici_notuField;
        private System.DateTime baslangic_tarihField;
        private System.DateTime bitis_tarihField;
        private bool yapildi_miField;
        private int jobs_history_idField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appointment_id
        {
            get
            {
                return this.appointment_idField;
            }
            set
            {
                this.appointment_idField = value;
                this.RaisePropertyChanged("appointment_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
                this.RaisePropertyChanged("subject");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string body
        {
            get
            {
                return this.bodyField;
            }
            set
            {
                this.bodyField = value;
                this.RaisePropertyChanged("body");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime start_date
        {
            get
            {
                return this.start_dateField;
            }
            set
            {
                this.start_dateField = value;
                this.RaisePropertyChanged("start_date");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime end_date
        {
            get
            {
                return this.end_dateField;
            }
            set
            {
                this.end_dateField = value;
                this.RaisePropertyChanged("end_date");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_all_day_event
        {
            get
            {
                return this.is_all_day_eventField;
            }
            set
            {
                this.is_all_day_eventField = value;
                this.RaisePropertyChanged("is_all_day_event");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recurrence_pattern
        {
            get
            {
                return this.recurrence_patternField;
            }
            set
            {
                this.recurrence_patternField = value;
                this.RaisePropertyChanged("recurrence_pattern");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
                this.RaisePropertyChanged("category");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string timer_maker
        {
            get
            {
                return this.timer_makerField;
            }
            set
            {
                this.timer_makerField = value;
                this.RaisePropertyChanged("timer_maker");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
                this.RaisePropertyChanged("url");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
                this.RaisePropertyChanged("location");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_checked
        {
            get
            {
                return this.is_checkedField;
            }
            set
            {
                this.is_checkedField = value;
                this.RaisePropertyChanged("is_checked");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cek_senet_uyarisi
        {
            get
            {
                return this.cek_senet_uyarisiField;
            }
            set
            {
                this.cek_senet_uyarisiField = value;
                this.RaisePropertyChanged("cek_senet_uyarisi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_uyarisi
        {
            get
            {
                return this.emanet_uyarisiField;
            }
            set
            {
                this.emanet_uyarisiField = value;
                this.RaisePropertyChanged("emanet_uyarisi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gorev_tipi
        {
            get
            {
                return this.gorev_tipiField;
            }
            set
            {
                this.gorev_tipiField = value;
                this.RaisePropertyChanged("gorev_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif_mi
        {
            get
            {
                return this.aktif_miField;
            }
            set
            {
                this.aktif_miField = value;
                this.RaisePropertyChanged("aktif_mi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ekleyen_id
        {
            get
            {
                return this.ekleyen_idField;
            }
            set
            {
                this.ekleyen_idField = value;
                this.RaisePropertyChanged("ekleyen_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int check_list_id
        {
            get
            {
                return this.check_list_idField;
            }
            set
            {
                this.check_list_idField = value;
                this.RaisePropertyChanged("check_list_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gorev
        {
            get
            {
                return this.gorevField;
            }
            set
            {
                this.gorevField = value;
                this.RaisePropertyChanged("gorev");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int appointment_kullanici_id
        {
            get
            {
                return this.appointment_kullanici_idField;
            }
            set
            {
                this.appointment_kullanici_idField = value;
                this.RaisePropertyChanged("appointment_kullanici_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return this.kullanici_idField;
            }
            set
            {
                this.kullanici_idField = value;
                this.RaisePropertyChanged("kullanici_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_notu
        {
            get
            {
                return this.kullanici_notuField;
            }
            set
            {
                this.kullanici_notuField = value;
                this.RaisePropertyChanged("kullanici_notu");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangic_tarih
        {
            get
            {
                return this.baslangic_tarihField;
            }
            set
            {
                this.baslangic_tarihField = value;
                this.RaisePropertyChanged("baslangic_tarih");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_tarih
        {
            get
            {
                return this.bitis_tarihField;
            }
            set
            {
                this.bitis_tarihField = value;
                this.RaisePropertyChanged("bitis_tarih");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yapildi_mi
        {
            get
            {
                return this.yapildi_miField;
            }
            set
            {
                this.yapildi_miField = value;
                this.RaisePropertyChanged("yapildi_mi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int jobs_history_id
        {
            get
            {
                return this.jobs_history_idField;
            }
            set
            {
                this.jobs_history_idField = value;
                this.RaisePropertyChanged("jobs_history_id");
            }
        }
        public ralsarel_view_appointment_kullanici_job_history()
		{
			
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

            public const string check_list_id = "check_list_id";

            public const string gorev = "gorev";

            public const string appointment_kullanici_id = "appointment_kullanici_id";

            public const string kullanici_id = "kullanici_id";

            public const string kullanici_notu = "kullanici_notu";

            public const string baslangic_tarih = "baslangic_tarih";

            public const string bitis_tarih = "bitis_tarih";

            public const string yapildi_mi = "yapildi_mi";

            public const string jobs_history_id = "jobs_history_id";

        }
	}
}
