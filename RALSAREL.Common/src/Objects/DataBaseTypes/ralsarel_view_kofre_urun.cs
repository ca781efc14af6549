#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_kofre_urun : DataBaseTypes
    {
        
        private int kofre_idField;
        
        private int urun_idField;
        
        private string urun_adiField;
        
        private decimal psf_fiyatField;
        
        private decimal birim_maliyetField;
        
        private int urun_adetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kofre_id {
            get {
                return this.kofre_idField;
            }
            set {
                this.kofre_idField = value;
                this.RaisePropertyChanged("kofre_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_fiyat {
            get {
                return this.psf_fiyatField;
            }
            set {
                this.psf_fiyatField = value;
                this.RaisePropertyChanged("psf_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_maliyet {
            get {
                return this.birim_maliyetField;
            }
            set {
                this.birim_maliyetField = value;
                this.RaisePropertyChanged("birim_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_adet {
            get {
                return this.urun_adetField;
            }
            set {
                this.urun_adetField = value;
                this.RaisePropertyChanged("urun_adet");
            }
        }
        public class ColumnNames
        {
            public const string kofre_id = "kofre_id";
            public const string urun_id = "urun_id";
            public const string urun_adi = "urun_adi";
            public const string psf_fiyat = "psf_fiyat";
            public const string birim_maliyet = "birim_maliyet";
            public const string urun_adet = "urun_adet";
        }
    }
}

#pragma warning restore 1591
