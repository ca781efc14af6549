namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EProcessMessageType", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API.ProcessMesage")]
    public enum EProcessMessageType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMS = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNICODE_SMS = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TURKCE_SMS = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCKIMLIK_SMS = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCKIMLIK_UNICODE_SMS = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCKIMLIK_TURKCE_SMS = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VERGINO_SMS = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VERGINO_UNICODE_SMS = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VERGINO_TURKCE_SMS = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MMS = 9,
    }
}
