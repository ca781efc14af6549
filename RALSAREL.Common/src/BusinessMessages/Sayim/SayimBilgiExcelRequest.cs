using RALSAREL.Common.Objects.Sayim;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    /// <summary>
    /// This property has [DataMember], so it is serialized by DataContractSerializer.
    /// </summary>
    [DataContract]
    public class SayimBilgiExcelRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SayimId { get; set; }
    }
}
