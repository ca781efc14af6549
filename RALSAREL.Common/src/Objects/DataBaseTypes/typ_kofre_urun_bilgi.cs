namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_kofre_urun_bilgi : DataBaseTypes
	{
		
		private string urun_adiField;
		
		private decimal eczane_fiyatField;
		
		private int urun_adetField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string urun_adi
		{
			get
			{
				return this.urun_adiField;
			}
			set
			{
				this.urun_adiField = value;
				RaisePropertyChanged("urun_adi");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal eczane_fiyat
		{
			get
			{
				return this.eczane_fiyatField;
			}
			set
			{
				this.eczane_fiyatField = value;
				RaisePropertyChanged("eczane_fiyat");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int urun_adet
		{
			get
			{
				return this.urun_adetField;
			}
			set
			{
				this.urun_adetField = value;
				RaisePropertyChanged("urun_adet");
			}
		}

        public class ColumnNames
        {
            public const string urun_adi = "urun_adi";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string urun_adet = "urun_adet";
        }
	}
}
