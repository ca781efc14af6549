/*
 * Returns every patient record by calling fun_cari_hasta_selectall with an empty parameter bag.
 * The first result table is mapped to an array of ralsarel_tbl_cari_hasta in an
 * ObjectSelectAllResponse. Any exception is reported as failure.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.CommonMessages;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient current select all transaction.
    /// </summary>
    public class PatientCurrentSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The execute transaction.
        /// </summary>
        /// <returns>
        /// The <see cref="BaseBusinessResponse"/>.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var res = new ObjectSelectAllResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var pBag = new ParameterBag();
                var result = executer.ExecuteSpReader("fun_cari_hasta_selectall", pBag);

                // When no rows come back, SelectedAllItem is not assigned.
                if (result.HasValue)
                {
                    res.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(result.FirstTable);
                }

                // Success is reported whether or not any rows were returned.
                res.IsTransactionSuccess = true;
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
