/*
 * Holds one row of thirteen values as a serializable data object derived from DataBaseTypes. Each
 * public property reads a private backing field, and each setter stores the value and then calls
 * the inherited RaisePropertyChanged with the property's own name. XmlSerializer maps every
 * property to an unqualified child element of a root element in the class's declared XML
 * namespace. The nested ColumnNames class supplies string constants whose values match the
 * property names, so code can refer to columns without typing bare literals.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tmp_recete_kayit_defteri : DataBaseTypes {
        
        /// <summary>
        /// Value-type backing fields start at their defaults (0 for int and decimal,
        /// DateTime.MinValue for DateTime), so an unset property cannot be told apart from one set
        /// to that default.
        /// </summary>
        private int idField;
        
        private int recete_idField;
        
        private int yilField;
        
        /// <summary>
        /// String backing fields start as null, and XmlSerializer leaves a null string out of the
        /// output rather than writing an empty element.
        /// </summary>
        private string sira_noField;
        
        private string doktor_adiField;
        
        private string doktor_sicil_noField;
        
        /// <summary>
        /// tarihField is a non-nullable DateTime, so a missing value is held as DateTime.MinValue,
        /// not null, and is still written when serialized.
        /// </summary>
        private System.DateTime tarihField;
        
        private string ilac_adiField;
        
        private int miktarField;
        
        private decimal tutarField;
        
        private string hasta_adiField;
        
        private string tcknField;
        
        private string recete_turuField;
        
        /// <summary>
        /// Form Unqualified writes the element without a namespace prefix even though the type's
        /// namespace is set on the class; each property below uses the same setting.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            // The setter does not compare the new value with the old one, so assigning an equal
            // value still calls RaisePropertyChanged.
            set {
                this.idField = value;
                // The name is passed as a string literal that must match the property name
                // exactly; renaming the property without changing this literal and the matching
                // ColumnNames constant leaves them out of step.
                this.RaisePropertyChanged("id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_id {
            get {
                return this.recete_idField;
            }
            set {
                this.recete_idField = value;
                this.RaisePropertyChanged("recete_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yil {
            get {
                return this.yilField;
            }
            set {
                this.yilField = value;
                this.RaisePropertyChanged("yil");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sira_no {
            get {
                return this.sira_noField;
            }
            set {
                this.sira_noField = value;
                this.RaisePropertyChanged("sira_no");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi {
            get {
                return this.doktor_adiField;
            }
            set {
                this.doktor_adiField = value;
                this.RaisePropertyChanged("doktor_adi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_sicil_no {
            get {
                return this.doktor_sicil_noField;
            }
            set {
                this.doktor_sicil_noField = value;
                this.RaisePropertyChanged("doktor_sicil_no");
            }
        }
        
        /// <summary>
        /// Serialized in the XmlSerializer's standard DateTime format, which includes the time part
        /// even when only a day is meant.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_adi {
            get {
                return this.ilac_adiField;
            }
            set {
                this.ilac_adiField = value;
                this.RaisePropertyChanged("ilac_adi");
            }
        }
        
        /// <summary>
        /// miktar is an int, so a value outside the Int32 range cannot be stored here and must be
        /// handled before assignment.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar {
            get {
                return this.miktarField;
            }
            set {
                this.miktarField = value;
                this.RaisePropertyChanged("miktar");
            }
        }
        
        /// <summary>
        /// tutar is a decimal, which keeps base-10 fractions exact, so sums of amounts do not pick
        /// up binary rounding errors.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }
        /// <summary>
        /// Nested, non-static class holding only constants; it is referenced as
        /// ralsarel_tmp_recete_kayit_defteri.ColumnNames.id and needs no instance.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Const values are copied into calling code at compile time, so changing a value here
            /// only reaches callers once they are rebuilt.
            /// </summary>
            public const string id = "id"  ;
            public const string recete_id = "recete_id"  ;
            public const string yil = "yil"  ;
            public const string sira_no = "sira_no"  ;
            public const string doktor_adi = "doktor_adi"  ;
            public const string doktor_sicil_no = "doktor_sicil_no"  ;
            public const string tarih = "tarih"  ;
            public const string ilac_adi = "ilac_adi"  ;
            public const string miktar = "miktar"  ;
            public const string tutar = "tutar"  ;
            public const string hasta_adi = "hasta_adi"  ;
            public const string tckn = "tckn"  ;
            /// <summary>
            /// Thirteen constants, one for each of the thirteen properties above; a property added
            /// to the class needs a matching constant added here.
            /// </summary>
            public const string recete_turu = "recete_turu"  ;
        }
    }
}
