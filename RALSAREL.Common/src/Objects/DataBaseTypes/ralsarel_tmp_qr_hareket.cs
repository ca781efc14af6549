using System.Xml.Serialization;
using System;


namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tmp_qr_hareket : DataBaseTypes
    {

        private int islem_idField;

        private int islem_tipiField;

        private string islem_aciklamaField;

        private System.DateTime islem_tarihField;

        private bool succeedField;

        private int cari_idField;

        private string carikisaadiField;

        private bool manuel_bildirimField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get
            {
                return this.islem_idField;
            }
            set
            {
                this.islem_idField = value;
                RaisePropertyChanged("islem_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_aciklama
        {
            get
            {
                return this.islem_aciklamaField;
            }
            set
            {
                this.islem_aciklamaField = value;
                RaisePropertyChanged("islem_aciklama");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarih
        {
            get
            {
                return this.islem_tarihField;
            }
            set
            {
                this.islem_tarihField = value;
                RaisePropertyChanged("islem_tarih");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool succeed
        {
            get
            {
                return this.succeedField;
            }
            set
            {
                this.succeedField = value;
                RaisePropertyChanged("succeed");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carikisaadi
        {
            get
            {
                return this.carikisaadiField;
            }
            set
            {
                this.carikisaadiField = value;
                RaisePropertyChanged("carikisaadi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool manuel_bildirim
        {
            get
            {
                return this.manuel_bildirimField;
            }
            set
            {
                this.manuel_bildirimField = value;
                RaisePropertyChanged("manuel_bildirim");
            }
        }

        public class ColumnNames {
            public const string islem_id = "islem_id";
            public const string islem_tipi = "islem_tipi";
            public const string islem_aciklama = "islem_aciklama";
            public const string islem_tarih = "islem_tarih";
            public const string succeed = "succeed";
            public const string cari_id = "cari_id";
            public const string carikisaadi = "carikisaadi";
            public const string manuel_bildirim = "manuel_bildirim";
        }
    }
}
