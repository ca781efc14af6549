namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class typ_recete_urun_uyari_kontrol : DataBaseTypes
    {

        private int urun_idField;

        private string recete_noField;

        private int satis_fatura_idField;

        private string sut_uyariField;

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string recete_no = "recete_no";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string sut_uyari = "sut_uyari";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no
        {
            get
            {
                return this.recete_noField;
            }
            set
            {
                this.recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sut_uyari
        {
            get
            {
                return this.sut_uyariField;
            }
            set
            {
                this.sut_uyariField = value;
                RaisePropertyChanged("sut_uyari");
            }
        }
    }
}
