namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "State", Namespace = "http://schemas.datacontract.org/2004/07/Gateway")]
    public enum State : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Queued = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sent = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sending = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Receiving = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debt = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Passive = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paused = 8,
    }
}
