using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;


namespace RALSAREL.Common.Objects.DataBaseTypes
{
	/// <summary>
	/// Represents a row of the ralsarel_view_banka_hesaplar view.
	/// </summary>
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class ralsarel_view_banka_hesaplar : DataBaseTypes
	{
		
		// Internal member variables specific to the ralsarel_view_banka_hesaplar class.


        private int banka_hesap_idField;
        private int banka_cari_idField;
        private string hesap_adiField;
        private bool posvarmiField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banka_hesap_id
        {
            get
            {
                return this.banka_hesap_idField;
            }
            set
            {
                this.banka_hesap_idField = value;
                this.RaisePropertyChanged("banka_hesap_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banka_cari_id
        {
            get
            {
                return this.banka_cari_idField;
            }
            set
            {
                this.banka_cari_idField = value;
                this.RaisePropertyChanged("banka_cari_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hesap_adi
        {
            get
            {
                return this.hesap_adiField;
            }
            set
            {
                this.hesap_adiField = value;
                this.RaisePropertyChanged("hesap_adi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool posvarmi
        {
            get
            {
                return this.posvarmiField;
            }
            set
            {
                this.posvarmiField = value;
                this.RaisePropertyChanged("posvarmi");
            }
        }
        public ralsarel_view_banka_hesaplar()
		{
			
		}

        public class ColumnNames
        {

            public const string banka_hesap_id = "banka_hesap_id";

            public const string banka_cari_id = "banka_cari_id";

            public const string hesap_adi = "hesap_adi";

            public const string posvarmi = "posvarmi";

        }
	}
}
