#region  Using Directives

#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Returns keywords both as view rows and as table rows.
    /// </summary>
    [DataContract]
    public class UrunGrupKeywordsViewSelectAllResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// View rows; has no DataMember, as with the table list below.
        /// </summary>
        public List<ralsarel_view_urun_grup_keyword> UrunGrupKeywords { get; set; }

        /// <summary>
        /// algoritmayı çoğulcu yazmak için :
        /// kelimler - ürün grupları
        /// arasında 1-n ilişkisi yazılarak ilaç match edilecek şekilde tabloda kelimeler saklanıyor
        /// bu tablo hali
        /// </summary>
        public List<ralsarel_tbl_urun_grup_keyword> UrunGrupKeywordsTable { get; set; }

        #endregion

    }
}
