/*
 * Request carrying two full ralsarel_tbl_mustahzar_temel records, UrunBilgi and EskiUrun, whereas
 * ProductEkBarkodMergeRequest passes only two integer ids.
 */
#region  Using Directives

using RALSAREL.Common.Objects.DataBaseTypes;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ProductMergeRequest : BaseBusinessRequest
    {

        #region  Public Properties

        public ralsarel_tbl_mustahzar_temel UrunBilgi
        {
            get;
            set;
        }

        public ralsarel_tbl_mustahzar_temel EskiUrun
        {
            get;
            set;
        }

        #endregion

    }
}
