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
    public partial class ralsarel_view_satis_kurum_recete_bilgi : DataBaseTypes
    {
        
        private int idField;
        
        private string kurumadiField;
        
        private string glnnoField;
        
        private string kurumkoduField;
        
        private int islem_tipiField;
        
        private string islem_noField;
        
        private bool medulaliField;
        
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
        public string kurumadi {
            get {
                return this.kurumadiField;
            }
            set {
                this.kurumadiField = value;
                RaisePropertyChanged("kurumadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string glnno {
            get {
                return this.glnnoField;
            }
            set {
                this.glnnoField = value;
                RaisePropertyChanged("glnno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurumkodu {
            get {
                return this.kurumkoduField;
            }
            set {
                this.kurumkoduField = value;
                RaisePropertyChanged("kurumkodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medulali {
            get {
                return this.medulaliField;
            }
            set {
                this.medulaliField = value;
                RaisePropertyChanged("medulali");
            }
        }
    }
    
    public partial class ralsarel_view_satis_kurum_recete_bilgi : DataBaseTypes
    {
        
        public class ColumnNames
        {
            
            public const string id = "id";
            
            public const string kurumadi = "kurumadi";
            
            public const string glnno = "glnno";
            
            public const string kurumkodu = "kurumkodu";
            
            public const string islem_tipi = "islem_tipi";
            
            public const string islem_no = "islem_no";
            
            public const string medulali = "medulali";
        }
    }
}
