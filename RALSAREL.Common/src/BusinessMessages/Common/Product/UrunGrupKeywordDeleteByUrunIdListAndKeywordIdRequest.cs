/*
 * Request pairing one KeywordId with a list of product ids in UrunIdList; KeywordId defaults to 0
 * and the list to null when the caller leaves them unset.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class UrunGrupKeywordDeleteByUrunIdListAndKeywordIdRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// kelime id'si
        /// </summary>
        public int KeywordId { get; set; }

        /// <summary>
        /// urun id'leri
        /// </summary>
        public List<int>  UrunIdList { get; set; }

        #endregion

    }
}
