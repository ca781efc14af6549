using System;
using System.Web;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_gecmis_sayim_urun_bilgi : DataBaseTypes
    {

        private int idField;

        private int urun_idField;

        private int alt_sayim_idField;

        private string urun_barkodField;

        private int stok_adetField;

        private int son_kullanici_idField;

        private string raf_yeriField;

        private bool karekodlu_sayimField;

        private int sistem_stok_adetField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }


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


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alt_sayim_id
        {
            get
            {
                return this.alt_sayim_idField;
            }
            set
            {
                this.alt_sayim_idField = value;
                RaisePropertyChanged("alt_sayim_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod
        {
            get
            {
                return this.urun_barkodField;
            }
            set
            {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_adet
        {
            get
            {
                return this.stok_adetField;
            }
            set
            {
                this.stok_adetField = value;
                RaisePropertyChanged("stok_adet");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_kullanici_id
        {
            get
            {
                return this.son_kullanici_idField;
            }
            set
            {
                this.son_kullanici_idField = value;
                RaisePropertyChanged("son_kullanici_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raf_yeri
        {
            get
            {
                return this.raf_yeriField;
            }
            set
            {
                this.raf_yeriField = value;
                RaisePropertyChanged("raf_yeri");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekodlu_sayim
        {
            get
            {
                return this.karekodlu_sayimField;
            }
            set
            {
                this.karekodlu_sayimField = value;
                RaisePropertyChanged("karekodlu_sayim");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sistem_stok_adet
        {
            get
            {
                return this.sistem_stok_adetField;
            }
            set
            {
                this.sistem_stok_adetField = value;
                RaisePropertyChanged("sistem_stok_adet");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string alt_sayim_id = "alt_sayim_id";
            public const string urun_barkod = "urun_barkod";
            public const string stok_adet = "stok_adet";
            public const string son_kullanici_id = "son_kullanici_id";
            public const string raf_yeri = "raf_yeri";
            public const string karekodlu_sayim = "karekodlu_sayim";
            public const string sistem_stok_adet = "sistem_stok_adet";
        }
    }
}
