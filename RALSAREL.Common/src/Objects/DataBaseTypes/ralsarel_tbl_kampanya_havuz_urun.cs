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
    public class ralsarel_tbl_kampanya_havuz_urun : DataBaseTypes {
        
        private int idField;
        
        private int kampanya_idField;
        
        private int kampanya_havuz_urun_idField;
        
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
        public int kampanya_id {
            get {
                return this.kampanya_idField;
            }
            set {
                this.kampanya_idField = value;
                RaisePropertyChanged("kampanya_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_havuz_urun_id {
            get {
                return this.kampanya_havuz_urun_idField;
            }
            set {
                this.kampanya_havuz_urun_idField = value;
                RaisePropertyChanged("kampanya_havuz_urun_id");
            }
        }
        
        public class ColumnNames
        {
            
            public const string id = "id";
            
            public const string kampanya_id = "kampanya_id";
            
            public const string kampanya_havuz_urun_id = "kampanya_havuz_urun_id";
        }
    }
}

#pragma warning restore 1591
