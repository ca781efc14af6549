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
    public class ralsarel_view_farmainbox_bildirim : DataBaseTypes {
        
        private bool bildirim_basariliField;
        
        private System.DateTime bildirim_tarihiField;
        
        private decimal bildirim_tutarField;
        
        private int bildirim_idField;
        
        private string islem_noField;
        
        private System.DateTime recete_tarihiField;
        
        private string hasta_adiField;
        
        private int bildirim_tipiField;

        private DateTime ilac_alim_tarihiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool bildirim_basarili {
            get {
                return this.bildirim_basariliField;
            }
            set {
                this.bildirim_basariliField = value;
                this.RaisePropertyChanged("bildirim_basarili");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bildirim_tarihi {
            get {
                return this.bildirim_tarihiField;
            }
            set {
                this.bildirim_tarihiField = value;
                this.RaisePropertyChanged("bildirim_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal bildirim_tutar {
            get {
                return this.bildirim_tutarField;
            }
            set {
                this.bildirim_tutarField = value;
                this.RaisePropertyChanged("bildirim_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bildirim_id {
            get {
                return this.bildirim_idField;
            }
            set {
                this.bildirim_idField = value;
                this.RaisePropertyChanged("bildirim_id");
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
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                this.RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bildirim_tipi {
            get {
                return this.bildirim_tipiField;
            }
            set {
                this.bildirim_tipiField = value;
                this.RaisePropertyChanged("bildirim_tipi");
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
            
            public const string bildirim_basarili = "bildirim_basarili";
            
            public const string bildirim_tarihi = "bildirim_tarihi";
            
            public const string bildirim_tutar = "bildirim_tutar";
            
            public const string bildirim_id = "bildirim_id";
            
            public const string islem_no = "islem_no";
            
            public const string recete_tarihi = "recete_tarihi";
            
            public const string hasta_adi = "hasta_adi";
            
            public const string bildirim_tipi = "bildirim_tipi";
            
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";
        }
    }
}
