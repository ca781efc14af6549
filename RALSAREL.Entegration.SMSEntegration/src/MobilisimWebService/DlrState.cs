namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DlrState", Namespace = "http://schemas.datacontract.org/2004/07/Gateway")]
    public enum DlrState : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scheduled = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enroute = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delivered = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undeliverable = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accepted = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rejected = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Skipped = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sent = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paused = 12,
    }
}
