/*
 * Response returning UrunGrupBilgiObject rows as an array that is null until assigned.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupProductControlResponse:BaseBusinessResponse
    {
        #region Properties
        /// <summary>
        /// Ürün grubuyla uyumsuz ürünleri temsil eder.
        /// </summary>
        public UrunGrupBilgiObject[] UyumsuzUrunListesi { get; set; }
        #endregion
    }
}
