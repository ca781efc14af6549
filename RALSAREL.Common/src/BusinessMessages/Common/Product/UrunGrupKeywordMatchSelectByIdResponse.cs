#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Returns the keyword-to-product match rows for one keyword.
    /// </summary>
    [DataContract]
    public class UrunGrupKeywordMatchSelectByIdResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// algoritmayı çoğulcu yazmak için :
        /// kelimler - ürün grupları
        /// arasında 1-n ilişkisi yazılarak ilaç match edilecek şekilde tabloda kelimeler saklanıyor
        /// bu tablo hali
        /// </summary>
        public List<ralsarel_tbl_urun_grup_keyword_match> UrunGrupKeywords { get; set; }

        #endregion

    }
}
