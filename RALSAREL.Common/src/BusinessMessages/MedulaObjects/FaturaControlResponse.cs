using System.Runtime.Serialization;


namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class FaturaControlRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
        [DataMember]
        public string EReceteNo { get; set; }
    }

    /// <summary>
    /// RalsarelId and IsExistOrUpdated carry the result of checking the prescription against invoices.
    /// </summary>
    [DataContract]
    public class FaturaControlResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsExistOrUpdated { get; set; }

        [DataMember]
        public int RalsarelId { get; set; }
    }
}
