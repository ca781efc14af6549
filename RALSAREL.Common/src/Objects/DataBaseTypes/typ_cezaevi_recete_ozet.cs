namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_cezaevi_recete_ozet : DataBaseTypes
	{
		
		private int sira_noField;
		
		private string hasta_adi_soyadiField;
		
		private System.DateTime recete_tarihField;
		
		private decimal recete_toplamField;
		
		private decimal muaf_tutField;
		
		private decimal muaf_kalanField;
		
		private decimal iskonto_tutarField;
		
		private decimal kurum_karsilananField;
		
		private string ilac_adiField;
		
		private int adetField;
		
		private decimal fiyatField;
		
		private decimal tutarField;
		
		private decimal kdvField;
		
		private int odeme_tipiField;
		
		private decimal fiyat_farkiField;
		
		private decimal kurum_iskonto_tutariField;
		
		private decimal gecerli_kki_oranField;
		
		private decimal urun_gecerli_psf_fiyatField;
		
		private decimal hasta_katilim_payiField;
		
		private decimal kurum_payiField;
		
		private string islem_noField;
		
		private decimal hizmet_bedeliField;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int sira_no
		{
			get
			{
				return this.sira_noField;
			}
			set
			{
				this.sira_noField = value;
				RaisePropertyChanged("sira_no");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string hasta_adi_soyadi
		{
			get
			{
				return this.hasta_adi_soyadiField;
			}
			set
			{
				this.hasta_adi_soyadiField = value;
				RaisePropertyChanged("hasta_adi_soyadi");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime recete_tarih
		{
			get
			{
				return this.recete_tarihField;
			}
			set
			{
				this.recete_tarihField = value;
				RaisePropertyChanged("recete_tarih");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal recete_toplam
		{
			get
			{
				return this.recete_toplamField;
			}
			set
			{
				this.recete_toplamField = value;
				RaisePropertyChanged("recete_toplam");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal muaf_tut
		{
			get
			{
				return this.muaf_tutField;
			}
			set
			{
				this.muaf_tutField = value;
				RaisePropertyChanged("muaf_tut");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal muaf_kalan
		{
			get
			{
				return this.muaf_kalanField;
			}
			set
			{
				this.muaf_kalanField = value;
				RaisePropertyChanged("muaf_kalan");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal iskonto_tutar
		{
			get
			{
				return this.iskonto_tutarField;
			}
			set
			{
				this.iskonto_tutarField = value;
				RaisePropertyChanged("iskonto_tutar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal kurum_karsilanan
		{
			get
			{
				return this.kurum_karsilananField;
			}
			set
			{
				this.kurum_karsilananField = value;
				RaisePropertyChanged("kurum_karsilanan");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ilac_adi
		{
			get
			{
				return this.ilac_adiField;
			}
			set
			{
				this.ilac_adiField = value;
				RaisePropertyChanged("ilac_adi");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int adet
		{
			get
			{
				return this.adetField;
			}
			set
			{
				this.adetField = value;
				RaisePropertyChanged("adet");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal fiyat
		{
			get
			{
				return this.fiyatField;
			}
			set
			{
				this.fiyatField = value;
				RaisePropertyChanged("fiyat");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal tutar
		{
			get
			{
				return this.tutarField;
			}
			set
			{
				this.tutarField = value;
				RaisePropertyChanged("tutar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal kdv
		{
			get
			{
				return this.kdvField;
			}
			set
			{
				this.kdvField = value;
				RaisePropertyChanged("kdv");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int odeme_tipi
		{
			get
			{
				return this.odeme_tipiField;
			}
			set
			{
				this.odeme_tipiField = value;
				RaisePropertyChanged("odeme_tipi");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal fiyat_farki
		{
			get
			{
				return this.fiyat_farkiField;
			}
			set
			{
				this.fiyat_farkiField = value;
				RaisePropertyChanged("fiyat_farki");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal kurum_iskonto_tutari
		{
			get
			{
				return this.kurum_iskonto_tutariField;
			}
			set
			{
				this.kurum_iskonto_tutariField = value;
				RaisePropertyChanged("kurum_iskonto_tutari");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal gecerli_kki_oran
		{
			get
			{
				return this.gecerli_kki_oranField;
			}
			set
			{
				this.gecerli_kki_oranField = value;
				RaisePropertyChanged("gecerli_kki_oran");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal urun_gecerli_psf_fiyat
		{
			get
			{
				return this.urun_gecerli_psf_fiyatField;
			}
			set
			{
				this.urun_gecerli_psf_fiyatField = value;
				RaisePropertyChanged("urun_gecerli_psf_fiyat");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal hasta_katilim_payi
		{
			get
			{
				return this.hasta_katilim_payiField;
			}
			set
			{
				this.hasta_katilim_payiField = value;
				RaisePropertyChanged("hasta_katilim_payi");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal kurum_payi
		{
			get
			{
				return this.kurum_payiField;
			}
			set
			{
				this.kurum_payiField = value;
				RaisePropertyChanged("kurum_payi");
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
				RaisePropertyChanged("islem_no");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal hizmet_bedeli
		{
			get
			{
				return this.hizmet_bedeliField;
			}
			set
			{
				this.hizmet_bedeliField = value;
				RaisePropertyChanged("hizmet_bedeli");
			}
		}

        public class ColumnNames
        {
            public const string sira_no = "sira_no";
            public const string hasta_adi_soyadi = "hasta_adi_soyadi";
            public const string recete_tarih = "recete_tarih";
            public const string recete_toplam = "recete_toplam";
            public const string muaf_tut = "muaf_tut";
            public const string muaf_kalan = "muaf_kalan";
            public const string iskonto_tutar = "iskonto_tutar";
            public const string kurum_karsilanan = "kurum_karsilanan";
            public const string ilac_adi = "ilac_adi";
            public const string adet = "adet";
            public const string fiyat = "fiyat";
            public const string tutar = "tutar";
            public const string kdv = "kdv";
            public const string odeme_tipi = "odeme_tipi";
            public const string fiyat_farki = "fiyat_farki";
            public const string kurum_iskonto_tutari = "kurum_iskonto_tutari";
            public const string gecerli_kki_oran = "gecerli_kki_oran";
            public const string urun_gecerli_psf_fiyat = "urun_gecerli_psf_fiyat";
            public const string hasta_katilim_payi = "hasta_katilim_payi";
            public const string kurum_payi = "kurum_payi";
            public const string islem_no = "islem_no";
            public const string hizmet_bedeli = "hizmet_bedeli";
        }
	}
}
