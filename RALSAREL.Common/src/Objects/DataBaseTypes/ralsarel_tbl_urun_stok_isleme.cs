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
    public class ralsarel_tbl_urun_stok_isleme : DataBaseTypes
    {
        private int idField;

        private System.DateTime isleme_tarihField;

        private int sayim_kullaniciField;

        private int urun_idField;

        private int stok_miktarField;

        private bool karekodluField;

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
        public System.DateTime isleme_tarih
        {
            get
            {
                return this.isleme_tarihField;
            }
            set
            {
                this.isleme_tarihField = value;
                    this.RaisePropertyChanged("isleme_tarih");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int sayim_kullanici
        {
            get
            {
                return this.sayim_kullaniciField;
            }
            set
            {
                this.sayim_kullaniciField = value;
                    this.RaisePropertyChanged("sayim_kullanici");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                    this.RaisePropertyChanged("urun_id");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int stok_miktar
        {
            get
            {
                return this.stok_miktarField;
            }
            set
            {
                this.stok_miktarField = value;
                    this.RaisePropertyChanged("stok_miktar");
            }
        }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool karekodlu
        {
            get
            {
                return this.karekodluField;
            }
            set
            {
                this.karekodluField = value;
                    this.RaisePropertyChanged("karekodlu");
            }
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string isleme_tarih = "isleme_tarih";
            public const string sayim_kullanici = "sayim_kullanici";
            public const string urun_id = "urun_id";
            public const string stok_miktar = "stok_miktar";
            public const string karekodlu = "karekodlu";
        }
    }
}
