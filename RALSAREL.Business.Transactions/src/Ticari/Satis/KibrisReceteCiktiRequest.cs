/*
 * Request message whose only own member is the ReceteNo string.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    [DataContract]
    public class KibrisReceteCiktiRequest : BaseBusinessRequest
    {
        public string ReceteNo { get; set; }
    }
}
