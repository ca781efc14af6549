namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_kalem_siparis_bilgi : DataBaseTypes
	{
		
		private string fatura_noField;
		
		private string urun_adiField;
		
		private int mal_adet_kalemField;
		
		private int mal_adet_siparisField;
		
		private int mal_fazlasi_kalemField;
		
		private int mal_fazlasi_siparisField;
		
		private decimal depocu_fiyat_kalemField;
		
		private decimal depocu_fiyat_siparisField;
		
		private System.DateTime vade_tarihi_kalemField;
		
		private System.DateTime vade_tarihi_siparisField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string fatura_no
		{
			get
			{
				return this.fatura_noField;
			}
			set
			{
				this.fatura_noField = value;
				RaisePropertyChanged("fatura_no");
			}
		}
		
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
		public int mal_adet_kalem
		{
			get
			{
				return this.mal_adet_kalemField;
			}
			set
			{
				this.mal_adet_kalemField = value;
				RaisePropertyChanged("mal_adet_kalem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int mal_adet_siparis
		{
			get
			{
				return this.mal_adet_siparisField;
			}
			set
			{
				this.mal_adet_siparisField = value;
				RaisePropertyChanged("mal_adet_siparis");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int mal_fazlasi_kalem
		{
			get
			{
				return this.mal_fazlasi_kalemField;
			}
			set
			{
				this.mal_fazlasi_kalemField = value;
				RaisePropertyChanged("mal_fazlasi_kalem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int mal_fazlasi_siparis
		{
			get
			{
				return this.mal_fazlasi_siparisField;
			}
			set
			{
				this.mal_fazlasi_siparisField = value;
				RaisePropertyChanged("mal_fazlasi_siparis");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal depocu_fiyat_kalem
		{
			get
			{
				return this.depocu_fiyat_kalemField;
			}
			set
			{
				this.depocu_fiyat_kalemField = value;
				RaisePropertyChanged("depocu_fiyat_kalem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal depocu_fiyat_siparis
		{
			get
			{
				return this.depocu_fiyat_siparisField;
			}
			set
			{
				this.depocu_fiyat_siparisField = value;
				RaisePropertyChanged("depocu_fiyat_siparis");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime vade_tarihi_kalem
		{
			get
			{
				return this.vade_tarihi_kalemField;
			}
			set
			{
				this.vade_tarihi_kalemField = value;
				RaisePropertyChanged("vade_tarihi_kalem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime vade_tarihi_siparis
		{
			get
			{
				return this.vade_tarihi_siparisField;
			}
			set
			{
				this.vade_tarihi_siparisField = value;
				RaisePropertyChanged("vade_tarihi_siparis");
			}
		}

        public class ColumnNames
        {
            public const string fatura_no = "fatura_no";
            public const string urun_adi = "urun_adi";
            public const string mal_adet_kalem = "mal_adet_kalem";
            public const string mal_adet_siparis = "mal_adet_siparis";
            public const string mal_fazlasi_kalem = "mal_fazlasi_kalem";
            public const string mal_fazlasi_siparis = "mal_fazlasi_siparis";
            public const string depocu_fiyat_kalem = "depocu_fiyat_kalem";
            public const string depocu_fiyat_siparis = "depocu_fiyat_siparis";
            public const string vade_tarihi_kalem = "vade_tarihi_kalem";
            public const string vade_tarihi_siparis = "vade_tarihi_siparis";
        }
	}
}
