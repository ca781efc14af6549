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
        public class ralsarel_view_stok_karekod_farklilik_rapor : DataBaseTypes {
    
            private int urun_idField;
    
            private long stoktaki_karekodField;
    
            private string urun_adiField;
    
            private int stok_miktariField;
    
            private string urun_barkodField;

            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int urun_id {
                get {
                    return this.urun_idField;
                }
                set {
                    this.urun_idField = value;
                    this.RaisePropertyChanged("urun_id");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public long stoktaki_karekod {
                get {
                    return this.stoktaki_karekodField;
                }
                set {
                    this.stoktaki_karekodField = value;
                    this.RaisePropertyChanged("stoktaki_karekod");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string urun_adi {
                get {
                    return this.urun_adiField;
                }
                set {
                    this.urun_adiField = value;
                    this.RaisePropertyChanged("urun_adi");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int stok_miktari {
                get {
                    return this.stok_miktariField;
                }
                set {
                    this.stok_miktariField = value;
                    this.RaisePropertyChanged("stok_miktari");
                }
            }
    
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string urun_barkod {
                get {
                    return this.urun_barkodField;
                }
                set {
                    this.urun_barkodField = value;
                    this.RaisePropertyChanged("urun_barkod");
                }
            }
                public class ColumnNames {
                    public const string urun_id="urun_id";

                    public const string stoktaki_karekod="stoktaki_karekod";

                    public const string urun_adi="urun_adi";

                    public const string stok_miktari="stok_miktari";

                    public const string urun_barkod="urun_barkod";
                }
            }

    #pragma warning restore 1591
}
