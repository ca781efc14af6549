/*
 * Request with one UrunGrupId and a UrunIdList, the same shape as UrunGrupUrunEkleRequest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupProductControlRequest:BaseBusinessRequest
    {
        #region Properties
        public int UrunGrupId { get; set; }
        public List<int> UrunIdList { get; set; }
        #endregion
    }
}
