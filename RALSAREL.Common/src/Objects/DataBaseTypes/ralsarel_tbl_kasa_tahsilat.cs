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
    public class ralsarel_tbl_kasa_tahsilat : DataBaseTypes
    {

        private int idField;

        private int satis_fatura_idField;

        private System.DateTime islem_tarihiField;

        private bool aktifField;

        private System.DateTime kapanma_tarihiField;

        private int user_idField;

        private int cari_hasap_odeme_turuField;

        private decimal cari_hesap_tutarField;

        private int cari_hesap_islem_tipiField;

        private int cari_hesap_cari_idField;

        private int cari_hesap_idField;

        private bool cari_hasap_miField;

        private System.DateTime olusturma_zamaniField;

        private bool satis_silme_onayimiField;

        private bool satis_iade_miField;

        private int satis_iade_idField;

        private int genel_gider_idField;

        private int kasaya_dahilField;

        private int statusField;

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


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif
        {
            get
            {
                return this.aktifField;
            }
            set
            {
                this.aktifField = value;
                RaisePropertyChanged("aktif");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kapanma_tarihi
        {
            get
            {
                return this.kapanma_tarihiField;
            }
            set
            {
                this.kapanma_tarihiField = value;
                RaisePropertyChanged("kapanma_tarihi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hasap_odeme_turu
        {
            get
            {
                return this.cari_hasap_odeme_turuField;
            }
            set
            {
                this.cari_hasap_odeme_turuField = value;
                RaisePropertyChanged("cari_hasap_odeme_turu");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cari_hesap_tutar
        {
            get
            {
                return this.cari_hesap_tutarField;
            }
            set
            {
                this.cari_hesap_tutarField = value;
                RaisePropertyChanged("cari_hesap_tutar");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hesap_islem_tipi
        {
            get
            {
                return this.cari_hesap_islem_tipiField;
            }
            set
            {
                this.cari_hesap_islem_tipiField = value;
                RaisePropertyChanged("cari_hesap_islem_tipi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hesap_cari_id
        {
            get
            {
                return this.cari_hesap_cari_idField;
            }
            set
            {
                this.cari_hesap_cari_idField = value;
                RaisePropertyChanged("cari_hesap_cari_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hesap_id
        {
            get
            {
                return this.cari_hesap_idField;
            }
            set
            {
                this.cari_hesap_idField = value;
                RaisePropertyChanged("cari_hesap_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cari_hasap_mi
        {
            get
            {
                return this.cari_hasap_miField;
            }
            set
            {
                this.cari_hasap_miField = value;
                RaisePropertyChanged("cari_hasap_mi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime olusturma_zamani
        {
            get
            {
                return this.olusturma_zamaniField;
            }
            set
            {
                this.olusturma_zamaniField = value;
                RaisePropertyChanged("olusturma_zamani");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_silme_onayimi
        {
            get
            {
                return this.satis_silme_onayimiField;
            }
            set
            {
                this.satis_silme_onayimiField = value;
                RaisePropertyChanged("satis_silme_onayimi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_iade_mi
        {
            get
            {
                return this.satis_iade_miField;
            }
            set
            {
                this.satis_iade_miField = value;
                RaisePropertyChanged("satis_iade_mi");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_iade_id
        {
            get
            {
                return this.satis_iade_idField;
            }
            set
            {
                this.satis_iade_idField = value;
                RaisePropertyChanged("satis_iade_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int genel_gider_id
        {
            get
            {
                return this.genel_gider_idField;
            }
            set
            {
                this.genel_gider_idField = value;
                RaisePropertyChanged("genel_gider_id");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasaya_dahil
        {
            get
            {
                return this.kasaya_dahilField;
            }
            set
            {
                this.kasaya_dahilField = value;
                RaisePropertyChanged("kasaya_dahil");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                RaisePropertyChanged("status");
            }
        }


        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string islem_tarihi = "islem_tarihi";
            public const string aktif = "aktif";
            public const string kapanma_tarihi = "kapanma_tarihi";
            public const string user_id = "user_id";
            public const string cari_hasap_odeme_turu = "cari_hasap_odeme_turu";
            public const string cari_hesap_tutar = "cari_hesap_tutar";
            public const string cari_hesap_islem_tipi = "cari_hesap_islem_tipi";
            public const string cari_hesap_cari_id = "cari_hesap_cari_id";
            public const string cari_hesap_id = "cari_hesap_id";
            public const string cari_hasap_mi = "cari_hasap_mi";
            public const string olusturma_zamani = "olusturma_zamani";
            public const string satis_silme_onayimi = "satis_silme_onayimi";
            public const string satis_iade_mi = "satis_iade_mi";
            public const string satis_iade_id = "satis_iade_id";
            public const string genel_gider_id = "genel_gider_id";
            public const string kasaya_dahil = "kasaya_dahil";
            public const string status = "status";
        }
    }
}
