/*
 * Holds one record's four values as an object that both XmlSerializer and binary serialization can
 * handle, with its root and type in the namespace set on the class. Each public property reads its
 * private field. On set, it stores the value and then calls the inherited RaisePropertyChanged
 * with the property's own name. The nested ColumnNames constants repeat those same names as
 * compile-time strings.
 */
#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    /// <remarks/>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_appointment_kullanici : DataBaseTypes
    {
        
        private int appointment_kullanici_idField;
        
        /// <summary>
        /// Unlike the two int ids, this field is a string, so it starts as null. XmlSerializer
        /// leaves a null value out of the XML rather than writing an empty element.
        /// </summary>
        private string appointment_idField;
        
        private int kullanici_idField;
        
        private string kullanici_notuField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int appointment_kullanici_id
        {
            get
            {
                return this.appointment_kullanici_idField;
            }
            set
            {
                // The field is stored before the notification, so code that reads the property
                // during RaisePropertyChanged sees the new value. No equality check comes first,
                // so assigning the same value again still notifies.
                this.appointment_kullanici_idField = value;
                RaisePropertyChanged("appointment_kullanici_id");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appointment_id
        {
            get
            {
                return this.appointment_idField;
            }
            set
            {
                this.appointment_idField = value;
                RaisePropertyChanged("appointment_id");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return this.kullanici_idField;
            }
            set
            {
                this.kullanici_idField = value;
                RaisePropertyChanged("kullanici_id");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_notu
        {
            get
            {
                return this.kullanici_notuField;
            }
            set
            {
                this.kullanici_notuField = value;
                RaisePropertyChanged("kullanici_notu");
            }
        }

        /// <remarks/>
        public ralsarel_tbl_appointment_kullanici()
        {
        }

        /// <summary>
        /// Each constant's text equals its property name and the string that property's setter
        /// passes to RaisePropertyChanged. Renaming one without the others leaves them out of step.
        /// </summary>
        public class ColumnNames
        {
            public const string appointment_kullanici_id = "appointment_kullanici_id";

            public const string appointment_id = "appointment_id";

            public const string kullanici_id = "kullanici_id";

            public const string kullanici_notu = "kullanici_notu";
        }
    }
}

#pragma warning restore 1591
