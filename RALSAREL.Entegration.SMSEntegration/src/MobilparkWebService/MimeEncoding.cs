namespace RALSAREL.Entegration.SMSEntegration.MobilparkWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MimeEncoding", Namespace = "http://schemas.datacontract.org/2004/07/CMFNET.CommonLibrary.Mime")]
    public enum MimeEncoding : byte
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AsIs = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bit7 = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bit8 = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuotedPrintable = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Base64 = 4,
    }
}
