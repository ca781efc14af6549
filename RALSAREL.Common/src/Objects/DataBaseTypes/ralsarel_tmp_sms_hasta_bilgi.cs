using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace RALSAREL.Common.Objects.DataBaseTypes {

    #pragma warning disable 1591

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
        public class ralsarel_tmp_sms_hasta_bilgi : DataBaseTypes {
    
            private int hasta_idField;
    
            private string adiField;
    
            private string soyadiField;
    
            private string tcknField;
    
            private int hasta_cari_grup_idField;
    
            private string gsm_noField;
    
            private string yasField;
    
            private string cinsiyet_textField;
    
            private string dogum_tarihi_textField;
    
            private decimal borc_bakiyeField;
    
            private decimal emanet_bakiyeField;

            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int hasta_id {
                get {
                    return this.hasta_idField;
                }
                set {
                    this.hasta_idField = value;
                    this.RaisePropertyChanged("hasta_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string adi {
                get {
                    return this.adiField;
                }
                set {
                    this.adiField = value;
                    this.RaisePropertyChanged("adi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string soyadi {
                get {
                    return this.soyadiField;
                }
                set {
                    this.soyadiField = value;
                    this.RaisePropertyChanged("soyadi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string tckn {
                get {
                    return this.tcknField;
                }
                set {
                    this.tcknField = value;
                    this.RaisePropertyChanged("tckn");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int hasta_cari_grup_id {
                get {
                    return this.hasta_cari_grup_idField;
                }
                set {
                    this.hasta_cari_grup_idField = value;
                    this.RaisePropertyChanged("hasta_cari_grup_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string gsm_no {
                get {
                    return this.gsm_noField;
                }
                set {
                    this.gsm_noField = value;
                    this.RaisePropertyChanged("gsm_no");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string yas {
                get {
                    return this.yasField;
                }
                set {
                    this.yasField = value;
                    this.RaisePropertyChanged("yas");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string cinsiyet_text {
                get {
                    return this.cinsiyet_textField;
                }
                set {
                    this.cinsiyet_textField = value;
                    this.RaisePropertyChanged("cinsiyet_text");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string dogum_tarihi_text {
                get {
                    return this.dogum_tarihi_textField;
                }
                set {
                    this.dogum_tarihi_textField = value;
                    this.RaisePropertyChanged("dogum_tarihi_text");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal borc_bakiye {
                get {
                    return this.borc_bakiyeField;
                }
                set {
                    this.borc_bakiyeField = value;
                    this.RaisePropertyChanged("borc_bakiye");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal emanet_bakiye {
                get {
                    return this.emanet_bakiyeField;
                }
                set {
                    this.emanet_bakiyeField = value;
                    this.RaisePropertyChanged("emanet_bakiye");
                }
            }
                public class ColumnNames {
                    public const string hasta_id="hasta_id";

                    public const string adi="adi";

                    public const string soyadi="soyadi";

                    public const string tckn="tckn";

                    public const string hasta_cari_grup_id="hasta_cari_grup_id";

                    public const string gsm_no="gsm_no";

                    public const string yas="yas";

                    public const string cinsiyet_text="cinsiyet_text";

                    public const string dogum_tarihi_text="dogum_tarihi_text";

                    public const string borc_bakiye="borc_bakiye";

                    public const string emanet_bakiye="emanet_bakiye";
                }
            }

    #pragma warning restore 1591
}
