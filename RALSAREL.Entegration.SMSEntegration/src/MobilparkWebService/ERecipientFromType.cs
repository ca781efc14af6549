namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ERecipientFromType", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API.ProcessMesage")]
    public enum ERecipientFromType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecipientFromNumber = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecipientFromNumberCustomized = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecipientFromList = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecipientFromListRecipient = 3,
    }
}
