namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_pos_satis_kalem_bilgi : DataBaseTypes
    {
        
        private string urunadiField;
        
        private int urunidField;
        
        private string urunpluField;
        
        private int urunadetField;
        
        private decimal toplamtutarField;
        
        private int departmentnoField;
        
        private int faturaidField;
        
        private decimal hastakatilimField;
        
        private decimal hastafarkField;
        
        private decimal kdvoranField;
        
        private decimal indirimsiztutarField;
        
        private string urun_barkodField;
        
        private int uruntipiField;

        private int satis_fatura_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urunadi {
            get {
                return this.urunadiField;
            }
            set {
                this.urunadiField = value;
                RaisePropertyChanged("urunadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urunid {
            get {
                return this.urunidField;
            }
            set {
                this.urunidField = value;
                RaisePropertyChanged("urunid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urunplu {
            get {
                return this.urunpluField;
            }
            set {
                this.urunpluField = value;
                RaisePropertyChanged("urunplu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urunadet {
            get {
                return this.urunadetField;
            }
            set {
                this.urunadetField = value;
                RaisePropertyChanged("urunadet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplamtutar {
            get {
                return this.toplamtutarField;
            }
            set {
                this.toplamtutarField = value;
                RaisePropertyChanged("toplamtutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int departmentno {
            get {
                return this.departmentnoField;
            }
            set {
                this.departmentnoField = value;
                RaisePropertyChanged("departmentno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int faturaid {
            get {
                return this.faturaidField;
            }
            set {
                this.faturaidField = value;
                RaisePropertyChanged("faturaid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hastakatilim {
            get {
                return this.hastakatilimField;
            }
            set {
                this.hastakatilimField = value;
                RaisePropertyChanged("hastakatilim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hastafark {
            get {
                return this.hastafarkField;
            }
            set {
                this.hastafarkField = value;
                RaisePropertyChanged("hastafark");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdvoran {
            get {
                return this.kdvoranField;
            }
            set {
                this.kdvoranField = value;
                RaisePropertyChanged("kdvoran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indirimsiztutar {
            get {
                return this.indirimsiztutarField;
            }
            set {
                this.indirimsiztutarField = value;
                RaisePropertyChanged("indirimsiztutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int uruntipi {
            get {
                return this.uruntipiField;
            }
            set {
                this.uruntipiField = value;
                RaisePropertyChanged("uruntipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }
    }
    
    public partial class ralsarel_view_pos_satis_kalem_bilgi : DataBaseTypes
    {
        
        public class ColumnNames
        {
            
            public const string urunadi = "urunadi";
            
            public const string urunid = "urunid";
            
            public const string urunplu = "urunplu";
            
            public const string urunadet = "urunadet";
            
            public const string toplamtutar = "toplamtutar";
            
            public const string departmentno = "departmentno";
            
            public const string faturaid = "faturaid";
            
            public const string hastakatilim = "hastakatilim";
            
            public const string hastafark = "hastafark";
            
            public const string kdvoran = "kdvoran";
            
            public const string indirimsiztutar = "indirimsiztutar";
            
            public const string urun_barkod = "urun_barkod";
            
            public const string uruntipi = "uruntipi";

            public const string satis_fatura_id = "satis_fatura_id";
        }
    }
}
