namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DataCoding", Namespace = "http://schemas.datacontract.org/2004/07/Gateway")]
    public enum DataCoding : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Octet = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UCS2 = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TR = 3,
    }
}
