using System;
using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_tmp_kirmizi_yesil_recete : DataBaseTypes
    {
        
        private int idField;
        
        private int sira_noField;
        
        private string recete_seri_noField;
        
        private string kontrol_noField;
        
        private string doktor_adiField;
        
        private string doktor_diploma_noField;
        
        private string hasta_adiField;
        
        private string tcknField;
        
        private System.DateTime recete_tarihField;
        
        private string protokol_noField;
        
        private string yazilan_ilac_adiField;
        
        private int yazilan_miktarField;
        
        private string verilen_ilac_adiField;
        
        private int verilen_miktarField;
        
        private string erapor_noField;
        
        private System.DateTime erapor_tarihField;
        
        private string uyariField;
        
        private string recete_turuField;
        
        private System.DateTime recete_islem_tarihField;
        
        private string recete_erecete_noField;
                
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_seri_no
        {
            get
            {
                return this.recete_seri_noField;
            }
            set
            {
                this.recete_seri_noField = value;
                RaisePropertyChanged("recete_seri_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kontrol_no
        {
            get
            {
                return this.kontrol_noField;
            }
            set
            {
                this.kontrol_noField = value;
                RaisePropertyChanged("kontrol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi
        {
            get
            {
                return this.doktor_adiField;
            }
            set
            {
                this.doktor_adiField = value;
                RaisePropertyChanged("doktor_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_no
        {
            get
            {
                return this.doktor_diploma_noField;
            }
            set
            {
                this.doktor_diploma_noField = value;
                RaisePropertyChanged("doktor_diploma_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no
        {
            get
            {
                return this.protokol_noField;
            }
            set
            {
                this.protokol_noField = value;
                RaisePropertyChanged("protokol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazilan_ilac_adi
        {
            get
            {
                return this.yazilan_ilac_adiField;
            }
            set
            {
                this.yazilan_ilac_adiField = value;
                RaisePropertyChanged("yazilan_ilac_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yazilan_miktar
        {
            get
            {
                return this.yazilan_miktarField;
            }
            set
            {
                this.yazilan_miktarField = value;
                RaisePropertyChanged("yazilan_miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verilen_ilac_adi
        {
            get
            {
                return this.verilen_ilac_adiField;
            }
            set
            {
                this.verilen_ilac_adiField = value;
                RaisePropertyChanged("verilen_ilac_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_miktar
        {
            get
            {
                return this.verilen_miktarField;
            }
            set
            {
                this.verilen_miktarField = value;
                RaisePropertyChanged("verilen_miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erapor_no
        {
            get
            {
                return this.erapor_noField;
            }
            set
            {
                this.erapor_noField = value;
                RaisePropertyChanged("erapor_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime erapor_tarih
        {
            get
            {
                return this.erapor_tarihField;
            }
            set
            {
                this.erapor_tarihField = value;
                RaisePropertyChanged("erapor_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyari
        {
            get
            {
                return this.uyariField;
            }
            set
            {
                this.uyariField = value;
                RaisePropertyChanged("uyari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu
        {
            get
            {
                return this.recete_turuField;
            }
            set
            {
                this.recete_turuField = value;
                RaisePropertyChanged("recete_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_islem_tarih
        {
            get
            {
                return this.recete_islem_tarihField;
            }
            set
            {
                this.recete_islem_tarihField = value;
                RaisePropertyChanged("recete_islem_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_erecete_no
        {
            get
            {
                return this.recete_erecete_noField;
            }
            set
            {
                this.recete_erecete_noField = value;
                RaisePropertyChanged("recete_erecete_no");
            }
        }
        public class ColumnNames
        {
            public const String id = "id";
            public const String sira_no = "sira_no";
            public const String recete_seri_no = "recete_seri_no";
            public const String kontrol_no = "kontrol_no";
            public const String doktor_adi = "doktor_adi";
            public const String doktor_diploma_no = "doktor_diploma_no";
            public const String hasta_adi = "hasta_adi";
            public const String tckn = "tckn";
            public const String recete_tarih = "recete_tarih";
            public const String protokol_no = "protokol_no";
            public const String yazilan_ilac_adi = "yazilan_ilac_adi";
            public const String yazilan_miktar = "yazilan_miktar";
            public const String verilen_ilac_adi = "verilen_ilac_adi";
            public const String verilen_miktar = "verilen_miktar";
            public const String erapor_no = "erapor_no";
            public const String erapor_tarih = "erapor_tarih";
            public const String uyari = "uyari";
            public const String recete_turu = "recete_turu";
            public const String recete_islem_tarih = "recete_islem_tarih";
            public const String recete_erecete_no = "recete_erecete_no";
            public ColumnNames()
            {
            }
        }
    }
}
