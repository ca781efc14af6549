/*
 * Runs one parameterless stored function, maps its first result table to CariItemHastaView objects
 * and returns them in a generic select-all response; the request argument is never read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    /// <summary>
    /// Lists all patients through the list view; it needs no request fields.
    /// </summary>
    public class PatientViewSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse selectAllRsMessage = new ObjectSelectAllResponse();
            ralsarel_view_cari_hasta_liste[] selectAllItem = null;

            // A fresh executer is always built, so this listing cannot join a caller's open
            // transaction the way the lookups taking OpenCommandExecuter do.
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // No ParameterBag is passed, so the function is called with no arguments.
                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_liste_view_selectall");

                // With no rows SelectedAllItem stays null, yet success is still reported.
                selectAllRsMessage.SelectedAllItem = selectAllItem;
                if (ResTbl.HasValue)
                {
                    // Only the first result table is mapped, each row becoming one
                    // CariItemHastaView.
                    selectAllRsMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<CariItemHastaView>(ResTbl.FirstTable);
                }
                selectAllRsMessage.IsTransactionSuccess = true;
            }
            catch
            {
                // Any exception from the call or the mapping ends here; callers get only the false
                // flag, with no error text.
                selectAllRsMessage.IsTransactionSuccess = false;
            }

            return selectAllRsMessage;
        }
    }
}
