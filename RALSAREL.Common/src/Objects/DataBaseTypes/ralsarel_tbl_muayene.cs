namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_muayene : DataBaseTypes
    {
        
        private int idField;
        
        private int satis_idField;
        
        private decimal katilim_ucretiField;
        
        private string recete_noField;
        
        private string tahsil_edildiField;
        
        private string takip_noField;
        
        private System.DateTime takip_tarihiField;
        
        private string tesis_adiField;
        
        private string tesis_bolumField;

        public class ColumnNames
        {
            public const string id = "id";

            public const string satis_id = "satis_id";

            public const string katilim_ucreti = "katilim_ucreti";

            public const string recete_no = "recete_no";

            public const string tahsil_edildi = "tahsil_edildi";

            public const string takip_no = "takip_no";

            public const string takip_tarihi = "takip_tarihi";

            public const string tesis_adi = "tesis_adi";

            public const string tesis_bolum = "tesis_bolum";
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
        public int satis_id
        {
            get
            {
                return this.satis_idField;
            }
            set
            {
                this.satis_idField = value;

                this.RaisePropertyChanged("satis_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal katilim_ucreti
        {
            get
            {
                return this.katilim_ucretiField;
            }
            set
            {
                this.katilim_ucretiField = value;

                this.RaisePropertyChanged("katilim_ucreti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no
        {
            get
            {
                return this.recete_noField;
            }
            set
            {
                this.recete_noField = value;

                this.RaisePropertyChanged("recete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tahsil_edildi
        {
            get
            {
                return this.tahsil_edildiField;
            }
            set
            {
                this.tahsil_edildiField = value;

                this.RaisePropertyChanged("tahsil_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takip_no
        {
            get
            {
                return this.takip_noField;
            }
            set
            {
                this.takip_noField = value;

                this.RaisePropertyChanged("takip_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime takip_tarihi
        {
            get
            {
                return this.takip_tarihiField;
            }
            set
            {
                this.takip_tarihiField = value;

                this.RaisePropertyChanged("takip_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tesis_adi
        {
            get
            {
                return this.tesis_adiField;
            }
            set
            {
                this.tesis_adiField = value;

                this.RaisePropertyChanged("tesis_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tesis_bolum
        {
            get
            {
                return this.tesis_bolumField;
            }
            set
            {
                this.tesis_bolumField = value;

                this.RaisePropertyChanged("tesis_bolum");
            }
        }
    }
}
