/*
 * Request with an integer faturaId and an islemTipi code whose values 1 to 5 are listed on that
 * property. Nothing here rejects other values, and both arrive as 0 if unset.
 */
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetUrunByFaturaIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int faturaId { get; set; }

        /// <summary>
        /// 1-Stok
        /// 2-Alim
        /// 3-Satis
        /// 4-Iade
        /// 5-Mal Kabul
        /// </summary>
        [DataMember]
        public int islemTipi { get; set; }
    }
}
