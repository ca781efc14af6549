#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using Newtonsoft.Json;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kritik_stok : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private int yilField;
        
        private int ocak_kritik_stokField;
        
        private int subat_kritik_stokField;
        
        private int mart_kritik_stokField;
        
        private int nisan_kritik_stokField;
        
        private int mayis_kritik_stokField;
        
        private int haziran_kritik_stokField;
        
        private int temmuz_kritik_stokField;
        
        private int agustos_kritik_stokField;
        
        private int eylul_kritik_stokField;
        
        private int ekim_kritik_stokField;
        
        private int kasim_kritik_stokField;
        
        private int aralik_kritik_stokField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yil {
            get {
                return this.yilField;
            }
            set {
                this.yilField = value;
                RaisePropertyChanged("yil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ocak_kritik_stok {
            get {
                return this.ocak_kritik_stokField;
            }
            set {
                this.ocak_kritik_stokField = value;
                RaisePropertyChanged("ocak_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int subat_kritik_stok {
            get {
                return this.subat_kritik_stokField;
            }
            set {
                this.subat_kritik_stokField = value;
                RaisePropertyChanged("subat_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mart_kritik_stok {
            get {
                return this.mart_kritik_stokField;
            }
            set {
                this.mart_kritik_stokField = value;
                RaisePropertyChanged("mart_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nisan_kritik_stok {
            get {
                return this.nisan_kritik_stokField;
            }
            set {
                this.nisan_kritik_stokField = value;
                RaisePropertyChanged("nisan_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mayis_kritik_stok {
            get {
                return this.mayis_kritik_stokField;
            }
            set {
                this.mayis_kritik_stokField = value;
                RaisePropertyChanged("mayis_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int haziran_kritik_stok {
            get {
                return this.haziran_kritik_stokField;
            }
            set {
                this.haziran_kritik_stokField = value;
                RaisePropertyChanged("haziran_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int temmuz_kritik_stok {
            get {
                return this.temmuz_kritik_stokField;
            }
            set {
                this.temmuz_kritik_stokField = value;
                RaisePropertyChanged("temmuz_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int agustos_kritik_stok {
            get {
                return this.agustos_kritik_stokField;
            }
            set {
                this.agustos_kritik_stokField = value;
                RaisePropertyChanged("agustos_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eylul_kritik_stok {
            get {
                return this.eylul_kritik_stokField;
            }
            set {
                this.eylul_kritik_stokField = value;
                RaisePropertyChanged("eylul_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ekim_kritik_stok {
            get {
                return this.ekim_kritik_stokField;
            }
            set {
                this.ekim_kritik_stokField = value;
                RaisePropertyChanged("ekim_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasim_kritik_stok {
            get {
                return this.kasim_kritik_stokField;
            }
            set {
                this.kasim_kritik_stokField = value;
                RaisePropertyChanged("kasim_kritik_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aralik_kritik_stok {
            get {
                return this.aralik_kritik_stokField;
            }
            set {
                this.aralik_kritik_stokField = value;
                RaisePropertyChanged("aralik_kritik_stok");
            }
        }
        
        public class ColumnNames
        {
            
            public const string id = "id";
            
            public const string urun_id = "urun_id";
            
            public const string yil = "yil";
            
            public const string ocak_kritik_stok = "ocak_kritik_stok";
            
            public const string subat_kritik_stok = "subat_kritik_stok";
            
            public const string mart_kritik_stok = "mart_kritik_stok";
            
            public const string nisan_kritik_stok = "nisan_kritik_stok";
            
            public const string mayis_kritik_stok = "mayis_kritik_stok";
            
            public const string haziran_kritik_stok = "haziran_kritik_stok";
            
            public const string temmuz_kritik_stok = "temmuz_kritik_stok";
            
            public const string agustos_kritik_stok = "agustos_kritik_stok";
            
            public const string eylul_kritik_stok = "eylul_kritik_stok";
            
            public const string ekim_kritik_stok = "ekim_kritik_stok";
            
            public const string kasim_kritik_stok = "kasim_kritik_stok";
            
            public const string aralik_kritik_stok = "aralik_kritik_stok";
        }
    }
}

#pragma warning restore 1591
