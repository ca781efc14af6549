/*
 * Request carrying a single KeywordId, which defaults to 0 when unset; the paired response returns
 * ralsarel_tbl_urun_grup_keyword_match rows in UrunGrupKeywords.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class UrunGrupKeywordMatchSelectByIdRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// keyword id
        /// </summary>
        public int KeywordId { get; set; }

        #endregion

    }
}
