/*
 * Returns EmanetList, a list of ralsarel_view_silinen_emanetler rows, as its only data member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SilinenEmanetlerSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember] public List<ralsarel_view_silinen_emanetler> EmanetList { get; set; }
    }
}
