using RALSAREL.Common.Objects.Sayim;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    /// <summary>
    /// This property has no [DataMember], so it is not serialized by DataContractSerializer.
    /// </summary>
    [DataContract]
    public class SayimBilgiExcelRequest : BaseBusinessRequest
    {
        public int SayimId { get; set; }
    }
}
