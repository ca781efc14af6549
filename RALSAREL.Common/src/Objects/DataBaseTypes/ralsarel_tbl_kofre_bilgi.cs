using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_kofre_bilgi : DataBaseTypes
    {
        private int idField;

        private string kofre_adiField;

        private int toplam_adetField;

        private int satilan_adetField;

        private decimal tutarField;

        private string barkodField;

        private string kofre_notField;

        private System.DateTime kofre_tarihField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                    this.RaisePropertyChanged("id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string kofre_adi
        {
            get
            {
                return this.kofre_adiField;
            }
            set
            {
                this.kofre_adiField = value;
                    this.RaisePropertyChanged("kofre_adi");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int toplam_adet
        {
            get
            {
                return this.toplam_adetField;
            }
            set
            {
                this.toplam_adetField = value;
                    this.RaisePropertyChanged("toplam_adet");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int satilan_adet
        {
            get
            {
                return this.satilan_adetField;
            }
            set
            {
                this.satilan_adetField = value;
                    this.RaisePropertyChanged("satilan_adet");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public decimal tutar
        {
            get
            {
                return this.tutarField;
            }
            set
            {
                this.tutarField = value;
                    this.RaisePropertyChanged("tutar");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string barkod
        {
            get
            {
                return this.barkodField;
            }
            set
            {
                this.barkodField = value;
                    this.RaisePropertyChanged("barkod");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string kofre_not
        {
            get
            {
                return this.kofre_notField;
            }
            set
            {
                this.kofre_notField = value;
                    this.RaisePropertyChanged("kofre_not");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public System.DateTime kofre_tarih
        {
            get
            {
                return this.kofre_tarihField;
            }
            set
            {
                this.kofre_tarihField = value;
                    this.RaisePropertyChanged("kofre_tarih");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string kofre_adi = "kofre_adi";
            public const string toplam_adet = "toplam_adet";
            public const string satilan_adet = "satilan_adet";
            public const string tutar = "tutar";
            public const string barkod = "barkod";
            public const string kofre_not = "kofre_not";
            public const string kofre_tarih = "kofre_tarih";
        }
    }
}
