using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;


namespace RALSAREL.Common.Objects.DataBaseTypes
{
	/// <summary>
	/// Represents a row of the ralsarel_view_borc_alacak view.
	/// </summary>
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class ralsarel_view_borc_alacak : DataBaseTypes
	{
		
		// Internal member variables specific to the ralsarel_view_borc_alacak class.


        private int cari_idField;
        private string cari_adiField;
        private decimal borcField;
        private decimal alacakField;
        private decimal nakitField;
        private decimal kredi_kartiField;
        private decimal bakiyeField;
        private string bakiye_textField;
        private System.DateTime son_islem_tarihiField;
        private int cari_tipiField;
        private string cari_tipi_textField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                this.RaisePropertyChanged("cari_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_adi
        {
            get
            {
                return this.cari_adiField;
            }
            set
            {
                this.cari_adiField = value;
                this.RaisePropertyChanged("cari_adi");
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
        public decimal nakit
        {
            get
            {
                return this.nakitField;
            }
            set
            {
                this.nakitField = value;
                this.RaisePropertyChanged("nakit");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti
        {
            get
            {
                return this.kredi_kartiField;
            }
            set
            {
                this.kredi_kartiField = value;
                this.RaisePropertyChanged("kredi_karti");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal bakiye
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
        public string bakiye_text
        {
            get
            {
                return this.bakiye_textField;
            }
            set
            {
                this.bakiye_textField = value;
                this.RaisePropertyChanged("bakiye_text");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime son_islem_tarihi
        {
            get
            {
                return this.son_islem_tarihiField;
            }
            set
            {
                this.son_islem_tarihiField = value;
                this.RaisePropertyChanged("son_islem_tarihi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_tipi
        {
            get
            {
                return this.cari_tipiField;
            }
            set
            {
                this.cari_tipiField = value;
                this.RaisePropertyChanged("cari_tipi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_tipi_text
        {
            get
            {
                return this.cari_tipi_textField;
            }
            set
            {
                this.cari_tipi_textField = value;
                this.RaisePropertyChanged("cari_tipi_text");
            }
        }
        public ralsarel_view_borc_alacak()
		{
			
		}

        public class ColumnNames
        {

            public const string cari_id = "cari_id";

            public const string cari_adi = "cari_adi";

            public const string borc = "borc";

            public const string alacak = "alacak";

            public const string nakit = "nakit";

            public const string kredi_karti = "kredi_karti";

            public const string bakiye = "bakiye";

            public const string bakiye_text = "bakiye_text";

            public const string son_islem_tarihi = "son_islem_tarihi";

            public const string cari_tipi = "cari_tipi";

            public const string cari_tipi_text = "cari_tipi_text";

        }
	}
}
