/*
 * Response returning one UrunGrupId, which is 0 when not set.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupEkleDuzenleResponse:BaseBusinessResponse
    {
        #region Properties
        public int UrunGrupId { get; set; }
        #endregion
    }
}
