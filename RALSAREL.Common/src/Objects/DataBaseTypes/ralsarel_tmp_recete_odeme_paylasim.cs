using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]  
    public class ralsarel_tmp_recete_odeme_paylasim : DataBaseTypes
    {

		private decimal hasta_katilim_payi_elden_nakitField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_katilim_payi_elden_nakit
        {
            get
            {
                return this.hasta_katilim_payi_elden_nakitField;
            }
            set
            {
                this.hasta_katilim_payi_elden_nakitField = value;
                RaisePropertyChanged("hasta_katilim_payi_elden_nakit");
            }
        }

		private decimal fiyat_farki_nakitField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_farki_nakit
        {
            get
            {
                return this.fiyat_farki_nakitField;
            }
            set
            {
                this.fiyat_farki_nakitField = value;
                RaisePropertyChanged("fiyat_farki_nakit");
            }
        }

		private decimal recete_katilim_payi_nakitField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recete_katilim_payi_nakit
        {
            get
            {
                return this.recete_katilim_payi_nakitField;
            }
            set
            {
                this.recete_katilim_payi_nakitField = value;
                RaisePropertyChanged("recete_katilim_payi_nakit");
            }
        }

		private decimal muayene_katilim_payi_nakitField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muayene_katilim_payi_nakit
        {
            get
            {
                return this.muayene_katilim_payi_nakitField;
            }
            set
            {
                this.muayene_katilim_payi_nakitField = value;
                RaisePropertyChanged("muayene_katilim_payi_nakit");
            }
        }

		private decimal hasta_katilim_payi_elden_kredi_kartiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_katilim_payi_elden_kredi_karti
        {
            get
            {
                return this.hasta_katilim_payi_elden_kredi_kartiField;
            }
            set
            {
                this.hasta_katilim_payi_elden_kredi_kartiField = value;
                RaisePropertyChanged("hasta_katilim_payi_elden_kredi_karti");
            }
        }

		private decimal fiyat_farki_kredi_kartiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_farki_kredi_karti
        {
            get
            {
                return this.fiyat_farki_kredi_kartiField;
            }
            set
            {
                this.fiyat_farki_kredi_kartiField = value;
                RaisePropertyChanged("fiyat_farki_kredi_karti");
            }
        }

		private decimal recete_katilim_payi_kredi_kartiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recete_katilim_payi_kredi_karti
        {
            get
            {
                return this.recete_katilim_payi_kredi_kartiField;
            }
            set
            {
                this.recete_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("recete_katilim_payi_kredi_karti");
            }
        }

		private decimal muayene_katilim_payi_kredi_kartiField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muayene_katilim_payi_kredi_karti
        {
            get
            {
                return this.muayene_katilim_payi_kredi_kartiField;
            }
            set
            {
                this.muayene_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("muayene_katilim_payi_kredi_karti");
            }
        }

        public ralsarel_tmp_recete_odeme_paylasim()
        {
        }

        public class ColumnNames
        {
            public const string hasta_katilim_payi_elden_nakit = "hasta_katilim_payi_elden_nakit";
            public const string fiyat_farki_nakit = "fiyat_farki_nakit";
            public const string recete_katilim_payi_nakit = "recete_katilim_payi_nakit";
            public const string muayene_katilim_payi_nakit = "muayene_katilim_payi_nakit";
            public const string hasta_katilim_payi_elden_kredi_karti = "hasta_katilim_payi_elden_kredi_karti";
            public const string fiyat_farki_kredi_karti = "fiyat_farki_kredi_karti";
            public const string recete_katilim_payi_kredi_karti = "recete_katilim_payi_kredi_karti";
            public const string muayene_katilim_payi_kredi_karti = "muayene_katilim_payi_kredi_karti";

        }
    }
}
