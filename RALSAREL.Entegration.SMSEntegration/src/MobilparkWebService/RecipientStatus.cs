namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RecipientStatus", Namespace = "http://schemas.datacontract.org/2004/07/CMFCellService.API")]
    public enum RecipientStatus : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delivered = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Waiting = 2,
    }
}
