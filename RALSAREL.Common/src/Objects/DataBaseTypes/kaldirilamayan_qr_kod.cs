using System;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class kaldirilamayan_qr_kod: DataBaseTypes
    {
        private int qr_code_idField;
        private int qr_hata_durumField;
        private int qr_kod_tipiField;
        private int qr_kod_ek_bilgiField;
        private int qr_kod_son_yer_idField;
        private int fatura_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id
        {
            get { return this.qr_code_idField; }
            set
            {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_hata_durum
        {
            get { return this.qr_hata_durumField; }
            set
            {
                this.qr_hata_durumField = value;
                this.RaisePropertyChanged("qr_hata_durum");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_kod_tipi
        {
            get { return this.qr_kod_tipiField; }
            set
            {
                this.qr_kod_tipiField = value;
                this.RaisePropertyChanged("qr_kod_tipi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_kod_ek_bilgi
        {
            get { return this.qr_kod_ek_bilgiField; }
            set
            {
                this.qr_kod_ek_bilgiField = value;
                this.RaisePropertyChanged("qr_kod_ek_bilgi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_kod_son_yer_id
        {
            get { return this.qr_kod_son_yer_idField; }
            set
            {
                this.qr_kod_son_yer_idField = value;
                this.RaisePropertyChanged("qr_kod_son_yer_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id
        {
            get { return this.fatura_idField; }
            set
            {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }

        public class ColumnNames
        {
            public const string qr_code_id = "qr_code_id";
            public const string qr_hata_durum = "qr_hata_durum";
            public const string qr_kod_tipi = "qr_kod_tipi";
            public const string qr_kod_ek_bilgi = "qr_kod_ek_bilgi";
            public const string qr_kod_son_yer_id = "qr_kod_son_yer_id";
            public const string fatura_id = "fatura_id";
        }
    }
}
