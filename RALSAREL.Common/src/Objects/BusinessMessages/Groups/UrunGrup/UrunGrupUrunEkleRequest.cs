/*
 * Request with one UrunGrupId and a UrunIdList of product ids; UrunGrupProductControlRequest
 * shares this shape.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupUrunEkleRequest:BaseBusinessRequest
    {
        #region Properties
        public int UrunGrupId { get; set; }
        public List<int> UrunIdList { get; set; }
        #endregion
    }
}
