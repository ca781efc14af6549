namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EIysStatus", Namespace = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API.ProcessMesage")]
    public enum EIysStatus : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Permitted = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPermitted = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BlackList = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WhiteList = 4,
    }
}
