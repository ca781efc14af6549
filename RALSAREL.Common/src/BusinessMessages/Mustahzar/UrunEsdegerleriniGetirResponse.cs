/*
 * Response that returns ralsarel_view_mustahzar_static_data entries as an array, not a list, in
 * MustahzarList.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class UrunEsdegerleriniGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_mustahzar_static_data[] MustahzarList { get; set; }
    }
}
