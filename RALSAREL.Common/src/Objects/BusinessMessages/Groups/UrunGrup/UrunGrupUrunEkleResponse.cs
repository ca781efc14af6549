/*
 * Response returning FiyatDegisecekUrunList as an int array of product ids, null until assigned.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupUrunEkleResponse:BaseBusinessResponse
    {
        #region Properties

        public int[] FiyatDegisecekUrunList { get; set; }
        #endregion
    }
}
