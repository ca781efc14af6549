#pragma warning disable 1591

namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserInfo", Namespace="http://tempuri.org/")]
    public class UserInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Marked NonSerialized so formatter-based serialization skips it; the data contract
        /// serializer reaches it through the ExtensionData property instead.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Backing field for Credit, which is IsRequired, so a payload without that element fails
        /// to deserialize instead of quietly leaving 0 here.
        /// </summary>
        private int CreditField;
        
        /// <summary>
        /// OptionalField lets formatter-based reads accept a stream without this field; with
        /// EmitDefaultValue=false on Originators, a null list is left out of the written payload.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrayOfString OriginatorsField;
        
        /// <summary>
        /// Required in the same way as CreditField, so an absent Status element is an error rather
        /// than a default of 0.
        /// </summary>
        private int StatusField;
        
        /// <summary>
        /// Optional like OriginatorsField, so a null StatusString is not written at all.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusStringField;
        
        /// <summary>
        ///Gets or sets structure that contains extra data.
        ///</summary>
        /// <remarks/>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Credit {
            get {
                return this.CreditField;
            }
            set {
                // Value comparison: setting Credit to 5 while it already holds 5 neither writes
                // nor notifies.
                if ((this.CreditField.Equals(value) != true)) {
                    this.CreditField = value;
                    this.RaisePropertyChanged("Credit");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ArrayOfString Originators {
            get {
                return this.OriginatorsField;
            }
            set {
                // Reference comparison: a different list instance with the same contents still
                // counts as a change and raises the event, while a change inside the current list
                // goes through no setter here and raises nothing from this class.
                if ((object.ReferenceEquals(this.OriginatorsField, value) != true)) {
                    this.OriginatorsField = value;
                    this.RaisePropertyChanged("Originators");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string StatusString {
            get {
                return this.StatusStringField;
            }
            set {
                // Strings are also compared by reference, so a separately built string with the
                // same text is treated as a change.
                if ((object.ReferenceEquals(this.StatusStringField, value) != true)) {
                    this.StatusStringField = value;
                    this.RaisePropertyChanged("StatusString");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the handler to a local first means a subscriber that detaches on another
            // thread between the null check and the call cannot cause a call on null.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
