namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Account", Namespace = "http://schemas.datacontract.org/2004/07/Gateway")]
    public enum Account : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Postpaid = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Prepaid = 1,
    }
}
