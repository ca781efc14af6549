namespace RALSAREL.Common.Objects.DataBaseTypes
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
	public class typ_kofre_donemlik_satis_bilgi : DataBaseTypes
	{
		
		private int son_hafta_satislarField;
		
		private int son_iki_hafta_satislarField;
		
		private int son_ay_satislarField;
		
		private int son_alti_ay_satislarField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int son_hafta_satislar
		{
			get
			{
				return this.son_hafta_satislarField;
			}
			set
			{
				this.son_hafta_satislarField = value;
				RaisePropertyChanged("son_hafta_satislar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int son_iki_hafta_satislar
		{
			get
			{
				return this.son_iki_hafta_satislarField;
			}
			set
			{
				this.son_iki_hafta_satislarField = value;
				RaisePropertyChanged("son_iki_hafta_satislar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int son_ay_satislar
		{
			get
			{
				return this.son_ay_satislarField;
			}
			set
			{
				this.son_ay_satislarField = value;
				RaisePropertyChanged("son_ay_satislar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int son_alti_ay_satislar
		{
			get
			{
				return this.son_alti_ay_satislarField;
			}
			set
			{
				this.son_alti_ay_satislarField = value;
				RaisePropertyChanged("son_alti_ay_satislar");
			}
		}

        public class ColumnNames
        {
            public const string son_hafta_satislar = "son_hafta_satislar";
            public const string son_iki_hafta_satislar = "son_iki_hafta_satislar";
            public const string son_ay_satislar = "son_ay_satislar";
            public const string son_alti_ay_satislar = "son_alti_ay_satislar";
        }
	}
}
