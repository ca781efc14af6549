/*
 * Response carrying one integer stokCount, which reads 0 when the sender leaves it unset.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetUrunStokResponse : BaseBusinessResponse
    {
        [DataMember]
        public int stokCount { get; set; }
    }
}
