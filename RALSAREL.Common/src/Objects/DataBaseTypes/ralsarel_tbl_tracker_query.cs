/*
 * Carries seven values as an object for XmlSerializer, binary serialization and code that listens
 * for changes: an int id, the strings query_name and query, a bool, an int status, a DateTime and
 * a uuid string. Every setter writes its backing field first and then passes the property's own
 * name to the inherited RaisePropertyChanged. ColumnNames offers the same seven names as
 * constants.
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
    public class ralsarel_tbl_tracker_query : DataBaseTypes
    {
        
        /// <summary>
        /// id starts at 0 on a new instance, since the empty constructor assigns nothing, and as an
        /// int it is always written to the XML.
        /// </summary>
        private int idField;
        
        private string query_nameField;
        
        /// <summary>
        /// The query text is held as is: the setter does no validation, trimming or length check,
        /// so whatever string arrives is stored and serialized, and null leaves the element out.
        /// </summary>
        private string queryField;
        
        /// <summary>
        /// A bool defaults to false and is written as the text true or false; an XML document
        /// lacking this element deserializes with false.
        /// </summary>
        private bool when_to_responseField;
        
        private int statusField;
        
        /// <summary>
        /// Defaults to DateTime.MinValue and, being a value type, is always written to the XML even
        /// if never set. XmlSerializer keeps the Kind, so Local, Utc and Unspecified values give
        /// different text.
        /// </summary>
        private System.DateTime progress_timeField;
        
        /// <summary>
        /// uuid is a plain string; nothing in the class generates it, checks its format or keeps it
        /// unique.
        /// </summary>
        private string uuidField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string query_name
        {
            get
            {
                return this.query_nameField;
            }
            set
            {
                this.query_nameField = value;
                RaisePropertyChanged("query_name");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string query
        {
            get
            {
                return this.queryField;
            }
            set
            {
                this.queryField = value;
                RaisePropertyChanged("query");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool when_to_response
        {
            get
            {
                return this.when_to_responseField;
            }
            set
            {
                this.when_to_responseField = value;
                RaisePropertyChanged("when_to_response");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status
        {
            // status is a plain int with no range check. An instance never assigned a status
            // serializes it as 0, which cannot be told apart from an explicit 0.
            get
            {
                return this.statusField;
            }
            set
            {
                // XmlSerializer assigns through these setters while reading, so each element found
                // raises one RaisePropertyChanged call, even when the value is unchanged.
                this.statusField = value;
                RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime progress_time
        {
            get
            {
                return this.progress_timeField;
            }
            set
            {
                this.progress_timeField = value;
                RaisePropertyChanged("progress_time");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
                RaisePropertyChanged("uuid");
            }
        }

        /// <remarks/>
        public ralsarel_tbl_tracker_query()
        {
        }

        /// <summary>
        /// Seven constants, one per property in field order, whose values match the property names
        /// and the strings passed to RaisePropertyChanged exactly.
        /// </summary>
        public class ColumnNames
        {
            public const string id = "id";

            public const string query_name = "query_name";

            public const string query = "query";

            public const string when_to_response = "when_to_response";

            public const string status = "status";

            public const string progress_time = "progress_time";

            public const string uuid = "uuid";
        }
    }
}

#pragma warning restore 1591
