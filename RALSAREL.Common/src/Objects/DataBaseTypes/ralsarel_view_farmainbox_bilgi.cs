using System;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ralsarel_view_farmainbox_bilgi : DataBaseTypes {
        
        private System.DateTime recetetarihiField;
        
        private System.DateTime provizyontarihiField;
        
        private string hastatcField;
        
        private string hastaadiField;
        
        private string doktor_diploma_noField;
        
        private string doktoradiField;
        
        private string hastanenoField;
        
        private string hastaneadiField;
        
        private decimal odenecek_tutarField;
        
        private decimal toplam_tutarField;
        
        private string islem_noField;

        private DateTime ilac_alim_tarihiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recetetarihi {
            get {
                return this.recetetarihiField;
            }
            set {
                this.recetetarihiField = value;
                this.RaisePropertyChanged("recetetarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime provizyontarihi {
            get {
                return this.provizyontarihiField;
            }
            set {
                this.provizyontarihiField = value;
                this.RaisePropertyChanged("provizyontarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastatc {
            get {
                return this.hastatcField;
            }
            set {
                this.hastatcField = value;
                this.RaisePropertyChanged("hastatc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastaadi {
            get {
                return this.hastaadiField;
            }
            set {
                this.hastaadiField = value;
                this.RaisePropertyChanged("hastaadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_no {
            get {
                return this.doktor_diploma_noField;
            }
            set {
                this.doktor_diploma_noField = value;
                this.RaisePropertyChanged("doktor_diploma_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktoradi {
            get {
                return this.doktoradiField;
            }
            set {
                this.doktoradiField = value;
                this.RaisePropertyChanged("doktoradi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastaneno {
            get {
                return this.hastanenoField;
            }
            set {
                this.hastanenoField = value;
                this.RaisePropertyChanged("hastaneno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastaneadi {
            get {
                return this.hastaneadiField;
            }
            set {
                this.hastaneadiField = value;
                this.RaisePropertyChanged("hastaneadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odenecek_tutar {
            get {
                return this.odenecek_tutarField;
            }
            set {
                this.odenecek_tutarField = value;
                this.RaisePropertyChanged("odenecek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar {
            get {
                return this.toplam_tutarField;
            }
            set {
                this.toplam_tutarField = value;
                this.RaisePropertyChanged("toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi {
            get {
                return this.ilac_alim_tarihiField;
            }
            set {
                this.ilac_alim_tarihiField = value;
                this.RaisePropertyChanged("ilac_alim_tarihi");
            }
        }

        
        public class ColumnNames {
            
            public const string recetetarihi = "recetetarihi";
            
            public const string provizyontarihi = "provizyontarihi";
            
            public const string hastatc = "hastatc";
            
            public const string hastaadi = "hastaadi";
            
            public const string doktor_diploma_no = "doktor_diploma_no";
            
            public const string doktoradi = "doktoradi";
            
            public const string hastaneno = "hastaneno";
            
            public const string hastaneadi = "hastaneadi";
            
            public const string odenecek_tutar = "odenecek_tutar";
            
            public const string toplam_tutar = "toplam_tutar";
            
            public const string islem_no = "islem_no";
            
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";
        }
    }
}
