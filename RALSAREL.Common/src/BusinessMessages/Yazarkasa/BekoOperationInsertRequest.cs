/*
 * Request with an operation name, four data strings and HedefCihaz. Unlike the other messages
 * here, it carries no DataContract or DataMember attributes.
 */
namespace RALSAREL.Common.BusinessMessages.Yazarkasa
{
    public class BekoOperationInsertRequest : BaseBusinessRequest
    {
        

        public string Operation { get; set; }
        public string OperationData { get; set; }
        public string OperationData1 { get; set; }
        public string OperationData2 { get; set; }
        public string OperationData3 { get; set; }
        public string HedefCihaz { get; set; }
    }
}
