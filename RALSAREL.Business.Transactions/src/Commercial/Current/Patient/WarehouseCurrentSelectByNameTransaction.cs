/*
 * Finds one institution record by name by calling fun_cari_kurum_selectbyname with the request's
 * kurumAdi. The first returned row is mapped to ralsarel_tbl_cari_kurum and placed in kurum_bilgi,
 * and the response counts as successful only when the procedure returns a value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    /// <summary>
    /// Transaction Class for kurum select by name operation
    /// </summary>
    public class WarehouseCurrentSelectByNameTransaction : BaseBusinessTransaction
    {
        // Identify column of transaction.
        private const string IdentifyColumnField = "_kurum_adi";
        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KurumSelectByNameRequest tRequestMessage = RequestMessage as KurumSelectByNameRequest;
            KurumSelectByNameResponse tResponseMessage = new KurumSelectByNameResponse();

            ralsarel_tbl_cari_kurum tResultItem = new ralsarel_tbl_cari_kurum();

            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag tSpParameters = new ParameterBag();
                // IdentifyColumnField already carries the leading underscore, so it is used as the
                // parameter name unchanged. kurumAdi is passed without converting it to a string.
                tSpParameters.AddNewParameter(IdentifyColumnField, tRequestMessage.kurumAdi, false);

                //Execute sp
                var tSqlResultBag = tCommandExecuter.ExecuteSpReader("fun_cari_kurum_selectbyname", tSpParameters);
                // kurum_bilgi starts as an empty institution object and is replaced only when rows
                // come back. IsTransactionSuccess is likewise set only in that case, so a name
                // with no match leaves the flag as the new response created it.
                tResponseMessage.kurum_bilgi = tResultItem;

                if (tSqlResultBag.HasValue)
                {
                    // Only Rows[0] is mapped, so any further rows the procedure returns are
                    // dropped.
                    tResponseMessage.kurum_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_kurum>(tSqlResultBag.FirstTable.Rows[0]);
                    tResponseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
