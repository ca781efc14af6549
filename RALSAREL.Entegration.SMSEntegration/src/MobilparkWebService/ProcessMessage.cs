using System.Runtime.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{


    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ProcessMessage", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API")]
    public class ProcessMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte BulkAnnoyPeriodField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomizedRecipientCollection CustomizedRecipientsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DiscardBulkAnnoySettingsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpireDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPersonalizedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EIysStatus IysStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EKVKKStatus KVKKStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EProcessMessageType MessageTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] RecipientFromListField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] RecipientFromListRecipientField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] RecipientFromNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ERecipientFromType RecipientFromTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SendDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte BulkAnnoyPeriod
        {
            get
            {
                return this.BulkAnnoyPeriodField;
            }
            set
            {
                if ((this.BulkAnnoyPeriodField.Equals(value) != true))
                {
                    this.BulkAnnoyPeriodField = value;
                    this.RaisePropertyChanged("BulkAnnoyPeriod");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content
        {
            get
            {
                return this.ContentField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ContentField, value) != true))
                {
                    this.ContentField = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomizedRecipientCollection CustomizedRecipients
        {
            get
            {
                return this.CustomizedRecipientsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CustomizedRecipientsField, value) != true))
                {
                    this.CustomizedRecipientsField = value;
                    this.RaisePropertyChanged("CustomizedRecipients");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiscardBulkAnnoySettings
        {
            get
            {
                return this.DiscardBulkAnnoySettingsField;
            }
            set
            {
                if ((this.DiscardBulkAnnoySettingsField.Equals(value) != true))
                {
                    this.DiscardBulkAnnoySettingsField = value;
                    this.RaisePropertyChanged("DiscardBulkAnnoySettings");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpireDate
        {
            get
            {
                return this.ExpireDateField;
            }
            set
            {
                if ((this.ExpireDateField.Equals(value) != true))
                {
                    this.ExpireDateField = value;
                    this.RaisePropertyChanged("ExpireDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPersonalized
        {
            get
            {
                return this.IsPersonalizedField;
            }
            set
            {
                if ((this.IsPersonalizedField.Equals(value) != true))
                {
                    this.IsPersonalizedField = value;
                    this.RaisePropertyChanged("IsPersonalized");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EIysStatus IysStatus
        {
            get
            {
                return this.IysStatusField;
            }
            set
            {
                if ((this.IysStatusField.Equals(value) != true))
                {
                    this.IysStatusField = value;
                    this.RaisePropertyChanged("IysStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EKVKKStatus KVKKStatus
        {
            get
            {
                return this.KVKKStatusField;
            }
            set
            {
                if ((this.KVKKStatusField.Equals(value) != true))
                {
                    this.KVKKStatusField = value;
                    this.RaisePropertyChanged("KVKKStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EProcessMessageType MessageType
        {
            get
            {
                return this.MessageTypeField;
            }
            set
            {
                if ((this.MessageTypeField.Equals(value) != true))
                {
                    this.MessageTypeField = value;
                    this.RaisePropertyChanged("MessageType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] RecipientFromList
        {
            get
            {
                return this.RecipientFromListField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RecipientFromListField, value) != true))
                {
                    this.RecipientFromListField = value;
                    this.RaisePropertyChanged("RecipientFromList");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] RecipientFromListRecipient
        {
            get
            {
                return this.RecipientFromListRecipientField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RecipientFromListRecipientField, value) != true))
                {
                    this.RecipientFromListRecipientField = value;
                    this.RaisePropertyChanged("RecipientFromListRecipient");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RecipientFromNumber
        {
            get
            {
                return this.RecipientFromNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RecipientFromNumberField, value) != true))
                {
                    this.RecipientFromNumberField = value;
                    this.RaisePropertyChanged("RecipientFromNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ERecipientFromType RecipientFromType
        {
            get
            {
                return this.RecipientFromTypeField;
            }
            set
            {
                if ((this.RecipientFromTypeField.Equals(value) != true))
                {
                    this.RecipientFromTypeField = value;
                    this.RaisePropertyChanged("RecipientFromType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SendDate
        {
            get
            {
                return this.SendDateField;
            }
            set
            {
                if ((this.SendDateField.Equals(value) != true))
                {
                    this.SendDateField = value;
                    this.RaisePropertyChanged("SendDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderId
        {
            get
            {
                return this.SenderIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SenderIdField, value) != true))
                {
                    this.SenderIdField = value;
                    this.RaisePropertyChanged("SenderId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject
        {
            get
            {
                return this.SubjectField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SubjectField, value) != true))
                {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CustomizedRecipient", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API")]
    public class CustomizedRecipient : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FriendlyNameField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AddressField, value) != true))
                {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content
        {
            get
            {
                return this.ContentField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ContentField, value) != true))
                {
                    this.ContentField = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FriendlyName
        {
            get
            {
                return this.FriendlyNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FriendlyNameField, value) != true))
                {
                    this.FriendlyNameField = value;
                    this.RaisePropertyChanged("FriendlyName");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ProcessMessageResult", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API")]
    public class ProcessMessageResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Exception ExceptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSuccessfulField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageIdField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Exception Exception
        {
            get
            {
                return this.ExceptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExceptionField, value) != true))
                {
                    this.ExceptionField = value;
                    this.RaisePropertyChanged("Exception");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuccessful
        {
            get
            {
                return this.IsSuccessfulField;
            }
            set
            {
                if ((this.IsSuccessfulField.Equals(value) != true))
                {
                    this.IsSuccessfulField = value;
                    this.RaisePropertyChanged("IsSuccessful");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageId
        {
            get
            {
                return this.MessageIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MessageIdField, value) != true))
                {
                    this.MessageIdField = value;
                    this.RaisePropertyChanged("MessageId");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
