using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;


namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_rpt_ilac_dozaj_takip: DataBaseTypes {
        
        private long row_idField;
        
        private string hasta_adiField;
        
        private int hasta_idField;
        
        private string urun_adiField;
        
        private int urun_idField;
        
        private int stokField;
        
        private string kurum_adiField;
        
        private string doktor_adiField;
        
        private System.DateTime ilac_alim_tarihiField;
        
        private System.DateTime ilac_bitis_tarihiField;
        
        private int verilen_adetField;
        
        private string saglik_kurumuField;
        
        private string recete_turuField;
        
        private string erecete_noField;
        
        private bool raporluField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long row_id {
            get {
                return this.row_idField;
            }
            set {
                this.row_idField = value;
                this.RaisePropertyChanged("row_id");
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
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok {
            get {
                return this.stokField;
            }
            set {
                this.stokField = value;
                this.RaisePropertyChanged("stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_adi {
            get {
                return this.kurum_adiField;
            }
            set {
                this.kurum_adiField = value;
                this.RaisePropertyChanged("kurum_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi {
            get {
                return this.doktor_adiField;
            }
            set {
                this.doktor_adiField = value;
                this.RaisePropertyChanged("doktor_adi");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_bitis_tarihi {
            get {
                return this.ilac_bitis_tarihiField;
            }
            set {
                this.ilac_bitis_tarihiField = value;
                this.RaisePropertyChanged("ilac_bitis_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet {
            get {
                return this.verilen_adetField;
            }
            set {
                this.verilen_adetField = value;
                this.RaisePropertyChanged("verilen_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saglik_kurumu {
            get {
                return this.saglik_kurumuField;
            }
            set {
                this.saglik_kurumuField = value;
                this.RaisePropertyChanged("saglik_kurumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                this.RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool raporlu {
            get {
                return this.raporluField;
            }
            set {
                this.raporluField = value;
                this.RaisePropertyChanged("raporlu");
            }
        }

        public class ColumnNames
        {
            public const string row_id = "row_id";
            public const string hasta_adi = "hasta_adi";
            public const string hasta_id = "hasta_id";
            public const string urun_adi = "urun_adi";
            public const string urun_id = "urun_id";
            public const string stok = "stok";
            public const string kurum_adi = "kurum_adi";
            public const string doktor_adi = "doktor_adi";
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";
            public const string ilac_bitis_tarihi = "ilac_bitis_tarihi";
            public const string verilen_adet = "verilen_adet";
            public const string saglik_kurumu = "saglik_kurumu";
            public const string recete_turu = "recete_turu";
            public const string erecete_no = "erecete_no";
            public const string raporlu = "raporlu";
        }
	}
}
