/*
 * Request pairing one UrunId with many group ids in UrunGrupIdList, the reverse shape of
 * UrunGrupUrunEkleRequest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class TopluUrunGrupUrunEkleRequest:BaseBusinessRequest
    {
        #region Properties
        public int UrunId { get; set; }
        public List<int> UrunGrupIdList { get; set; }
        #endregion
    }
}
