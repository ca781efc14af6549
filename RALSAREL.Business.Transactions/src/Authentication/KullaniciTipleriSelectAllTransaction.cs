/*
 * Reads every user-type row through fun_kullanici_tipleri_selectall and maps the first result
 * table to an array of ralsarel_tbl_kullanici_tipleri. The request is ignored, so null is
 * accepted.
 */
using System.Data.SqlClient;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Authentication;

namespace RALSAREL.Business.Transactions.Authentication
{
    /// <summary>
    /// Veritabanındaki Kullanıcı Grup tablosundaki tüm alanları dönmek için kullanılan Sınıf yapısıdır.
    /// </summary>
    public class KullaniciTipleriSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction businness katmanı metodu.
        /// </summary>
        /// <param name="RequestMessage">Transaction Request Mesajı</param>
        /// <returns>Transaction Response Mesajı</returns>
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse res = new ObjectSelectAllResponse();
            ralsarel_tbl_kullanici_tipleri[] items = null;
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ResultBag results = executer.ExecuteSpReader("fun_kullanici_tipleri_selectall");
                // SelectedAllItem starts as null, so a call that returns no result leaves a null
                // array rather than an empty one, and IsTransactionSuccess is not set to true.
                res.SelectedAllItem = items;

                if (results.HasValue)
                {
                    // Only FirstTable is mapped; any further tables the function returns are
                    // dropped.
                    res.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kullanici_tipleri>(results.FirstTable);
                    res.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Exceptions from the call or from mapping are swallowed here, and SelectedAllItem
                // may then still be null.
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
