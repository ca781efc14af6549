/*
 * Request looking up a KurumFatura by its string IslemNo, which may be null.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class KurumFaturaSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string IslemNo { get; set; }
    }
}
