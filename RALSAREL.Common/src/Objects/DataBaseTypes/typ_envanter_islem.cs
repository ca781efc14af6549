namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_envanter_islem : DataBaseTypes
	{
		
		private int idField;
		
		private int urun_idField;
		
		private int islem_tipiField;
		
		private int alis_kalem_idField;
		
		private int satis_kalem_idField;
		
		private int urun_miktarField;
		
		private decimal urun_birim_maliyetField;
		
		private decimal urun_toplam_maliyetField;
		
		private int islem_sonrasi_toplam_envanter_adetField;
		
		private decimal islem_sonrasi_toplam_envanter_tutarField;
		
		private System.DateTime islem_tarihiField;
		
		private decimal satis_birim_tutarField;
		
		private decimal satis_toplam_tutarField;
		
		private decimal gecerli_kdv_oranField;
		
		private int fiili_stokField;
		
		private int envanter_stokField;
		
		private int emanet_adetField;
		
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
				RaisePropertyChanged("id");
			}
		}
		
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
		public int islem_tipi
		{
			get
			{
				return this.islem_tipiField;
			}
			set
			{
				this.islem_tipiField = value;
				RaisePropertyChanged("islem_tipi");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int alis_kalem_id
		{
			get
			{
				return this.alis_kalem_idField;
			}
			set
			{
				this.alis_kalem_idField = value;
				RaisePropertyChanged("alis_kalem_id");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int satis_kalem_id
		{
			get
			{
				return this.satis_kalem_idField;
			}
			set
			{
				this.satis_kalem_idField = value;
				RaisePropertyChanged("satis_kalem_id");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int urun_miktar
		{
			get
			{
				return this.urun_miktarField;
			}
			set
			{
				this.urun_miktarField = value;
				RaisePropertyChanged("urun_miktar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal urun_birim_maliyet
		{
			get
			{
				return this.urun_birim_maliyetField;
			}
			set
			{
				this.urun_birim_maliyetField = value;
				RaisePropertyChanged("urun_birim_maliyet");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal urun_toplam_maliyet
		{
			get
			{
				return this.urun_toplam_maliyetField;
			}
			set
			{
				this.urun_toplam_maliyetField = value;
				RaisePropertyChanged("urun_toplam_maliyet");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int islem_sonrasi_toplam_envanter_adet
		{
			get
			{
				return this.islem_sonrasi_toplam_envanter_adetField;
			}
			set
			{
				this.islem_sonrasi_toplam_envanter_adetField = value;
				RaisePropertyChanged("islem_sonrasi_toplam_envanter_adet");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal islem_sonrasi_toplam_envanter_tutar
		{
			get
			{
				return this.islem_sonrasi_toplam_envanter_tutarField;
			}
			set
			{
				this.islem_sonrasi_toplam_envanter_tutarField = value;
				RaisePropertyChanged("islem_sonrasi_toplam_envanter_tutar");
			}
		}
		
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
				RaisePropertyChanged("islem_tarihi");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal satis_birim_tutar
		{
			get
			{
				return this.satis_birim_tutarField;
			}
			set
			{
				this.satis_birim_tutarField = value;
				RaisePropertyChanged("satis_birim_tutar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal satis_toplam_tutar
		{
			get
			{
				return this.satis_toplam_tutarField;
			}
			set
			{
				this.satis_toplam_tutarField = value;
				RaisePropertyChanged("satis_toplam_tutar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal gecerli_kdv_oran
		{
			get
			{
				return this.gecerli_kdv_oranField;
			}
			set
			{
				this.gecerli_kdv_oranField = value;
				RaisePropertyChanged("gecerli_kdv_oran");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int fiili_stok
		{
			get
			{
				return this.fiili_stokField;
			}
			set
			{
				this.fiili_stokField = value;
				RaisePropertyChanged("fiili_stok");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int envanter_stok
		{
			get
			{
				return this.envanter_stokField;
			}
			set
			{
				this.envanter_stokField = value;
				RaisePropertyChanged("envanter_stok");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int emanet_adet
		{
			get
			{
				return this.emanet_adetField;
			}
			set
			{
				this.emanet_adetField = value;
				RaisePropertyChanged("emanet_adet");
			}
		}

        public class ColumnNames
        {
            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string islem_tipi = "islem_tipi";
            public const string alis_kalem_id = "alis_kalem_id";
            public const string satis_kalem_id = "satis_kalem_id";
            public const string urun_miktar = "urun_miktar";
            public const string urun_birim_maliyet = "urun_birim_maliyet";
            public const string urun_toplam_maliyet = "urun_toplam_maliyet";
            public const string islem_sonrasi_toplam_envanter_adet = "islem_sonrasi_toplam_envanter_adet";
            public const string islem_sonrasi_toplam_envanter_tutar = "islem_sonrasi_toplam_envanter_tutar";
            public const string islem_tarihi = "islem_tarihi";
            public const string satis_birim_tutar = "satis_birim_tutar";
            public const string satis_toplam_tutar = "satis_toplam_tutar";
            public const string gecerli_kdv_oran = "gecerli_kdv_oran";
            public const string fiili_stok = "fiili_stok";
            public const string envanter_stok = "envanter_stok";
            public const string emanet_adet = "emanet_adet";
        }
	}
}
