/*
 * Request carrying a tckn string and two arrays, barkodList of strings and adetList of ints.
 * Nothing here checks that the two arrays have the same length.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetQrSelectRequest : BaseBusinessRequest
    {
            [DataMember]
            public string tckn { get; set; }
            [DataMember]
            public string[] barkodList { get; set; }
            [DataMember]
            public int[] adetList { get; set; }
        }
}
