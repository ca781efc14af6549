namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_esdeger_urun_fiyat : DataBaseTypes
	{
		
		private int urun_idField;
		
		private string esgrupField;
		
		private System.DateTime tarihField;
		
		private decimal eczane_fiyatField;
		
		private decimal kamu_fiyatField;
		
		private int stok_miktariField;
		
		private decimal birim_maliyetField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string esgrup
		{
			get
			{
				return this.esgrupField;
			}
			set
			{
				this.esgrupField = value;
				RaisePropertyChanged("esgrup");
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
				RaisePropertyChanged("tarih");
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
		public decimal kamu_fiyat
		{
			get
			{
				return this.kamu_fiyatField;
			}
			set
			{
				this.kamu_fiyatField = value;
				RaisePropertyChanged("kamu_fiyat");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int stok_miktari
		{
			get
			{
				return this.stok_miktariField;
			}
			set
			{
				this.stok_miktariField = value;
				RaisePropertyChanged("stok_miktari");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal birim_maliyet
		{
			get
			{
				return this.birim_maliyetField;
			}
			set
			{
				this.birim_maliyetField = value;
				RaisePropertyChanged("birim_maliyet");
			}
		}

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string esgrup = "esgrup";
            public const string tarih = "tarih";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string stok_miktari = "stok_miktari";
            public const string birim_maliyet = "birim_maliyet";
        }
	}
}
