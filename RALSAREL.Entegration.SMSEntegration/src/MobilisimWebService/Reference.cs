/*
 * Describes the records exchanged with the SmsApi service through data contract serialization: a
 * per-message report with counts, cost and times, an account balance, a settings bundle, operator
 * settings and a keyword. Settings is the composing type: it holds one Balance, one
 * OperatorSettings and arrays of Keyword and Sender, so reading a settings reply builds that whole
 * object graph. Every class follows one pattern: a private backing field per member, a setter that
 * assigns and raises PropertyChanged only when the new value differs, and an ExtensionData slot
 * that keeps unread elements for round-tripping. No class checks how its members relate to one
 * another; each value is stored as received.
 */
#pragma warning disable 1591

namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReportItem", Namespace="SmsApi")]
    public class ReportItem : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// NonSerialized keeps the extension data out of formatter-based serialization; only the
        /// data contract path fills and writes it.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Every field of ReportItem carries OptionalField, and no DataMember here sets IsRequired,
        /// so on both serialization paths any member may be missing and then keeps its type's
        /// default.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataCoding CodingField;
        
        /// <summary>
        /// Held as decimal, so an amount such as 0.05 is stored exactly rather than as a binary
        /// floating-point approximation.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CostField;
        
        /// <summary>
        /// Count, DeliveredCount and UndeliveredCount are independent; nothing requires the last
        /// two to add up to the first, so Count 10, DeliveredCount 7, UndeliveredCount 2 is stored
        /// unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeliveredCountField;
        
        /// <summary>
        /// When the element is absent, Id stays 0, which cannot be told apart from a real
        /// identifier of 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        /// <summary>
        /// A DateTime cannot be null, so a missing Received element leaves DateTime.MinValue rather
        /// than an empty value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReceivedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderField;
        
        /// <summary>
        /// Same default as ReceivedField when the Sent element is absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private State StateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UndeliveredCountField;
        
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DataCoding Coding {
            get {
                return this.CodingField;
            }
            set {
                // Coding's setter calls Equals on the stored value instead of ReferenceEquals, as
                // does State's setter further down.
                if ((this.CodingField.Equals(value) != true)) {
                    this.CodingField = value;
                    this.RaisePropertyChanged("Coding");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Cost {
            get {
                return this.CostField;
            }
            set {
                // decimal.Equals compares numeric value, not scale: changing Cost from 1.0m to
                // 1.00m is not a change, so the field keeps 1.0m and no event fires.
                if ((this.CostField.Equals(value) != true)) {
                    this.CostField = value;
                    this.RaisePropertyChanged("Cost");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                // Plain int equality; only a different count raises the event.
                if ((this.CountField.Equals(value) != true)) {
                    this.CountField = value;
                    this.RaisePropertyChanged("Count");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveredCount {
            get {
                return this.DeliveredCountField;
            }
            set {
                if ((this.DeliveredCountField.Equals(value) != true)) {
                    this.DeliveredCountField = value;
                    this.RaisePropertyChanged("DeliveredCount");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                // Equal Id values skip both the write and the event, so assigning the same Id
                // again is silent for listeners.
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                // Message is compared by reference: a newly built string with the same text as the
                // current one still replaces it and raises PropertyChanged.
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Received {
            get {
                return this.ReceivedField;
            }
            set {
                // DateTime.Equals compares ticks only and ignores Kind, so a new Received with the
                // same tick count but a different Kind leaves the old value and its Kind in place
                // and raises nothing.
                if ((this.ReceivedField.Equals(value) != true)) {
                    this.ReceivedField = value;
                    this.RaisePropertyChanged("Received");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender {
            get {
                return this.SenderField;
            }
            set {
                // Reference comparison as for Message.
                if ((object.ReferenceEquals(this.SenderField, value) != true)) {
                    this.SenderField = value;
                    this.RaisePropertyChanged("Sender");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Sent {
            get {
                return this.SentField;
            }
            set {
                // Same tick-only comparison as Received; this class does not require Sent to come
                // before Received.
                if ((this.SentField.Equals(value) != true)) {
                    this.SentField = value;
                    this.RaisePropertyChanged("Sent");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public State State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UndeliveredCount {
            get {
                return this.UndeliveredCountField;
            }
            set {
                // Plain int equality, like Count and DeliveredCount.
                if ((this.UndeliveredCountField.Equals(value) != true)) {
                    this.UndeliveredCountField = value;
                    this.RaisePropertyChanged("UndeliveredCount");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy stops a subscriber removed on another thread after the null check
            // from causing a call on null.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Balance", Namespace="SmsApi")]
    public class Balance : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Kept out of formatter-based serialization by NonSerialized; filled only on the data
        /// contract path.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Both amounts are optional on every path; a reply without Limit leaves 0m, which a reader
        /// cannot tell apart from a limit of zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LimitField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MainField;
        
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Limit {
            get {
                return this.LimitField;
            }
            set {
                // Equals on decimal: assigning 100.00m over a stored 100m raises nothing and keeps
                // the stored scale.
                if ((this.LimitField.Equals(value) != true)) {
                    this.LimitField = value;
                    this.RaisePropertyChanged("Limit");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Main {
            get {
                return this.MainField;
            }
            set {
                // Same value comparison as Limit.
                if ((this.MainField.Equals(value) != true)) {
                    this.MainField = value;
                    this.RaisePropertyChanged("Main");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Handler copied to a local before the null check so a concurrent unsubscribe cannot
            // lead to a call on null.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Settings", Namespace="SmsApi")]
    public class Settings : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// NonSerialized for the same reason as in the classes above.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// The nested Balance is held by reference; changing Limit on it raises Balance's own
        /// PropertyChanged, not this class's, since Settings does not subscribe to it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Balance BalanceField;
        
        /// <summary>
        /// On the data contract path an empty list and a missing element differ: the first gives a
        /// zero-length array, the second leaves null, so readers of Keywords must handle both.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Keyword[] KeywordsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OperatorSettings OperatorSettingsField;
        
        /// <summary>
        /// Same array handling as KeywordsField: null when the element is absent, zero-length when
        /// it is present but empty.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Sender[] SendersField;
        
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Balance Balance {
            get {
                return this.BalanceField;
            }
            set {
                // Reference comparison: passing back the Balance already held is a no-op, while a
                // different Balance with the same amounts is stored and announced.
                if ((object.ReferenceEquals(this.BalanceField, value) != true)) {
                    this.BalanceField = value;
                    this.RaisePropertyChanged("Balance");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Keyword[] Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                // Replacing an element inside the current array goes through no setter, so only
                // assigning a new array raises the Keywords event.
                if ((object.ReferenceEquals(this.KeywordsField, value) != true)) {
                    this.KeywordsField = value;
                    this.RaisePropertyChanged("Keywords");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public OperatorSettings OperatorSettings {
            get {
                return this.OperatorSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatorSettingsField, value) != true)) {
                    this.OperatorSettingsField = value;
                    this.RaisePropertyChanged("OperatorSettings");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Sender[] Senders {
            get {
                return this.SendersField;
            }
            set {
                // Same rule as Keywords: only a different array reference counts as a change.
                if ((object.ReferenceEquals(this.SendersField, value) != true)) {
                    this.SendersField = value;
                    this.RaisePropertyChanged("Senders");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy of the handler guards against a subscriber detaching between the null
            // check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OperatorSettings", Namespace="SmsApi")]
    public class OperatorSettings : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Extension data slot, excluded from formatter-based serialization by NonSerialized.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Account AccountField;
        
        /// <summary>
        /// MSISDN, ServiceId and VariantId are stored as strings, so leading zeros or a leading
        /// plus sign in them are kept as received.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSISDNField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceIdField;
        
        /// <summary>
        /// Stored as decimal; this class only holds the price and computes nothing from it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UnitPriceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VariantIdField;
        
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Account Account {
            get {
                return this.AccountField;
            }
            set {
                if ((this.AccountField.Equals(value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MSISDN {
            get {
                return this.MSISDNField;
            }
            set {
                // Reference comparison, so an equal-text string from another source still raises
                // the event.
                if ((object.ReferenceEquals(this.MSISDNField, value) != true)) {
                    this.MSISDNField = value;
                    this.RaisePropertyChanged("MSISDN");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceId {
            get {
                return this.ServiceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceIdField, value) != true)) {
                    this.ServiceIdField = value;
                    this.RaisePropertyChanged("ServiceId");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnitPrice {
            get {
                return this.UnitPriceField;
            }
            set {
                // Value comparison on decimal, so 0.10m and 0.1m count as the same price.
                if ((this.UnitPriceField.Equals(value) != true)) {
                    this.UnitPriceField = value;
                    this.RaisePropertyChanged("UnitPrice");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VariantId {
            get {
                return this.VariantIdField;
            }
            set {
                if ((object.ReferenceEquals(this.VariantIdField, value) != true)) {
                    this.VariantIdField = value;
                    this.RaisePropertyChanged("VariantId");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Same local-copy guard as in the other classes before invoking the handler.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Keyword", Namespace="SmsApi")]
    public class Keyword : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Kept only on the data contract path; formatter-based serialization skips it.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceNumberField;
        
        /// <summary>
        /// Defaults to DateTime.MinValue when absent; its setter compares ticks only, as in
        /// ReportItem.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimestampField;
        
        /// <summary>
        /// Validity is a bare int with no range check; zero or negative values are stored as
        /// received.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ValidityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceNumber {
            get {
                return this.ServiceNumberField;
            }
            set {
                // Compared by reference like the other strings in this file.
                if ((object.ReferenceEquals(this.ServiceNumberField, value) != true)) {
                    this.ServiceNumberField = value;
                    this.RaisePropertyChanged("ServiceNumber");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                // Tick-only comparison, so a Timestamp differing only in Kind is not treated as a
                // change.
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Validity {
            get {
                return this.ValidityField;
            }
            set {
                // Only a different integer raises the event.
                if ((this.ValidityField.Equals(value) != true)) {
                    this.ValidityField = value;
                    this.RaisePropertyChanged("Validity");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is read once into a local so the null check and the call use the same
            // delegate.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
