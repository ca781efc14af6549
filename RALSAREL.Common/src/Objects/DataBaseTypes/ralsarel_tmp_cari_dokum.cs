using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;


namespace RALSAREL.Common.Objects.DataBaseTypes
{
	/// <summary>
	/// Represents a row of the ralsarel_tmp_cari_dokum table.
	/// </summary>
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class ralsarel_tmp_cari_dokum : DataBaseTypes
	{
		
		// Internal member variables specific to the ralsarel_tmp_cari_dokum class.


        private System.DateTime islem_tarihiField;
        private string aciklamaField;
        private System.DateTime vade_tarihiField;
        private int islem_tipiField;
        private string odeme_tipiField;
        private decimal borcField;
        private decimal alacakField;
        private decimal borc_bakiyeField;
        private decimal alacak_bakiyeField;
        private int idField;
        private int islem_idField;
        private int alis_fatura_idField;
        private int satis_fatura_idField;
        private string islem_noField;
        private bool kapatildiField;
        private int user_idField;
        private int islem_sahibiField;
        private int odeme_islem_tipiField;
        private string bakiyeField;
        private System.DateTime tarihField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi
        {
            get
            {
                return this.islem_tarihiField;
            }
            set
            {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama
        {
            get
            {
                return this.aciklamaField;
            }
            set
            {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string odeme_tipi
        {
            get
            {
                return this.odeme_tipiField;
            }
            set
            {
                this.odeme_tipiField = value;
                this.RaisePropertyChanged("odeme_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc
        {
            get
            {
                return this.borcField;
            }
            set
            {
                this.borcField = value;
                this.RaisePropertyChanged("borc");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak
        {
            get
            {
                return this.alacakField;
            }
            set
            {
                this.alacakField = value;
                this.RaisePropertyChanged("alacak");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye
        {
            get
            {
                return this.borc_bakiyeField;
            }
            set
            {
                this.borc_bakiyeField = value;
                this.RaisePropertyChanged("borc_bakiye");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak_bakiye
        {
            get
            {
                return this.alacak_bakiyeField;
            }
            set
            {
                this.alacak_bakiyeField = value;
                this.RaisePropertyChanged("alacak_bakiye");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get
            {
                return this.islem_idField;
            }
            set
            {
                this.islem_idField = value;
                this.RaisePropertyChanged("islem_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_fatura_id
        {
            get
            {
                return this.alis_fatura_idField;
            }
            set
            {
                this.alis_fatura_idField = value;
                this.RaisePropertyChanged("alis_fatura_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no
        {
            get
            {
                return this.islem_noField;
            }
            set
            {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapatildi
        {
            get
            {
                return this.kapatildiField;
            }
            set
            {
                this.kapatildiField = value;
                this.RaisePropertyChanged("kapatildi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_sahibi
        {
            get
            {
                return this.islem_sahibiField;
            }
            set
            {
                this.islem_sahibiField = value;
                this.RaisePropertyChanged("islem_sahibi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_islem_tipi
        {
            get
            {
                return this.odeme_islem_tipiField;
            }
            set
            {
                this.odeme_islem_tipiField = value;
                this.RaisePropertyChanged("odeme_islem_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bakiye
        {
            get
            {
                return this.bakiyeField;
            }
            set
            {
                this.bakiyeField = value;
                this.RaisePropertyChanged("bakiye");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        public ralsarel_tmp_cari_dokum()
		{
			
		}

        public class ColumnNames
        {

            public const string islem_tarihi = "islem_tarihi";

            public const string aciklama = "aciklama";

            public const string vade_tarihi = "vade_tarihi";

            public const string islem_tipi = "islem_tipi";

            public const string odeme_tipi = "odeme_tipi";

            public const string borc = "borc";

            public const string alacak = "alacak";

            public const string borc_bakiye = "borc_bakiye";

            public const string alacak_bakiye = "alacak_bakiye";

            public const string id = "id";

            public const string islem_id = "islem_id";

            public const string alis_fatura_id = "alis_fatura_id";

            public const string satis_fatura_id = "satis_fatura_id";

            public const string islem_no = "islem_no";

            public const string kapatildi = "kapatildi";

            public const string user_id = "user_id";

            public const string islem_sahibi = "islem_sahibi";

            public const string odeme_islem_tipi = "odeme_islem_tipi";

            public const string bakiye = "bakiye";

            public const string tarih = "tarih";

        }
	}
}
