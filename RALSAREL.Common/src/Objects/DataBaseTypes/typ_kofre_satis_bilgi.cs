namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_kofre_satis_bilgi : DataBaseTypes
	{
		
		private System.DateTime tarihField;
		
		private int satis_miktarField;
		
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
				RaisePropertyChanged("tarih");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int satis_miktar
		{
			get
			{
				return this.satis_miktarField;
			}
			set
			{
				this.satis_miktarField = value;
				RaisePropertyChanged("satis_miktar");
			}
		}

        public class ColumnNames
        {
            public const string tarih = "tarih";
            public const string satis_miktar = "satis_miktar";
        }
	}
}
