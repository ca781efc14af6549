namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_emanet_satislar : DataBaseTypes {
        
        private int urun_idField;
        
        private int satis_kalem_idField;
        
        private int emanet_adetField;
        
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
        public int satis_kalem_id {
            get {
                return this.satis_kalem_idField;
            }
            set {
                this.satis_kalem_idField = value;
                RaisePropertyChanged("satis_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_adet {
            get {
                return this.emanet_adetField;
            }
            set {
                this.emanet_adetField = value;
                RaisePropertyChanged("emanet_adet");
            }
        }

        //*************************************************
        //*****
        //*****     RALSAREL Database Types
        //*****     Column Definitions
        //*******************************************************************
        //*****
        //*****     Tablo Adı =          ralsarel_view_emanet_satislar
        //***************************************************************************

        /// <summary>
        /// Column/Field names
        /// </summary>
        public new class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string satis_kalem_id = "satis_kalem_id";
            public const string emanet_adet = "emanet_adet";
        }

        //*************************************************

    }
}
