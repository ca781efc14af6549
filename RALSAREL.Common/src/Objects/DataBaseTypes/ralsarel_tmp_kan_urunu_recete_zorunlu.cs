#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ralsarel_tmp_kan_urunu_recete_zorunlu : DataBaseTypes {
        
        private string recete_seri_ve_noField;
        
        private string hasta_adiField;
        
        private string hasta_kurumField;
        
        private string tcknField;
        
        private string teshis_kanama_yeriField;
        
        private string recete_tarihi_protokol_noField;
        
        private string dr_adi_diploma_tescil_noField;
        
        private string verilen_ilac_ve_miktariField;
        
        private string urun_seri_noField;
        
        private string fiyatiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_seri_ve_no {
            get {
                return this.recete_seri_ve_noField;
            }
            set {
                this.recete_seri_ve_noField = value;
                RaisePropertyChanged("recete_seri_ve_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_kurum {
            get {
                return this.hasta_kurumField;
            }
            set {
                this.hasta_kurumField = value;
                RaisePropertyChanged("hasta_kurum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teshis_kanama_yeri {
            get {
                return this.teshis_kanama_yeriField;
            }
            set {
                this.teshis_kanama_yeriField = value;
                RaisePropertyChanged("teshis_kanama_yeri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_tarihi_protokol_no {
            get {
                return this.recete_tarihi_protokol_noField;
            }
            set {
                this.recete_tarihi_protokol_noField = value;
                RaisePropertyChanged("recete_tarihi_protokol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dr_adi_diploma_tescil_no {
            get {
                return this.dr_adi_diploma_tescil_noField;
            }
            set {
                this.dr_adi_diploma_tescil_noField = value;
                RaisePropertyChanged("dr_adi_diploma_tescil_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verilen_ilac_ve_miktari {
            get {
                return this.verilen_ilac_ve_miktariField;
            }
            set {
                this.verilen_ilac_ve_miktariField = value;
                RaisePropertyChanged("verilen_ilac_ve_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_seri_no {
            get {
                return this.urun_seri_noField;
            }
            set {
                this.urun_seri_noField = value;
                RaisePropertyChanged("urun_seri_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiyati {
            get {
                return this.fiyatiField;
            }
            set {
                this.fiyatiField = value;
                RaisePropertyChanged("fiyati");
            }
        }

        public class ColumnNames {
            public const string recete_seri_ve_no = "recete_seri_ve_no";
            public const string hasta_adi = "hasta_adi";
            public const string hasta_kurum = "hasta_kurum";
            public const string tckn = "tckn";
            public const string teshis_kanama_yeri = "teshis_kanama_yeri";
            public const string recete_tarihi_protokol_no = "recete_tarihi_protokol_no";
            public const string dr_adi_diploma_tescil_no = "dr_adi_diploma_tescil_no";
            public const string verilen_ilac_ve_miktari = "verilen_ilac_ve_miktari";
            public const string urun_seri_no = "urun_seri_no";
            public const string fiyati = "fiyati";
        }
    }
}

#pragma warning restore 1591
