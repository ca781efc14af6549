/*
 * Request listing product ids as an int array rather than a list.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupUrunSilRequest:BaseBusinessRequest
    {
        public int[] UrunIdList { get; set; }
    }
}
