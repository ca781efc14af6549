/*
 * Inserts one ralsarel_tbl_nem_isi_takip_nesne taken from an ObjectInsertRequest by calling
 * fun_nem_isi_takip_nesne_insert. It returns the same object as InsertedItem without reading
 * anything back from the result.
 */
#region [Using library...]
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
#endregion

namespace RALSAREL.Business.Transactions.IsiNem
{
    public class IsiNemTakipNesneInsertTransaction : BaseBusinessTransaction
    {
        #region [METHOD: ExecuteTransaction]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Objects]
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            // This line runs before the try, so a null request throws here to the caller. An
            // InsertItem of another type becomes null and is passed on to the builder.
            ralsarel_tbl_nem_isi_takip_nesne insertObj = request.InsertItem as ralsarel_tbl_nem_isi_takip_nesne;

            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion
            try
            {
                #region [Parameters Defined...]
                // The parameter bag is produced from insertObj by
                // ParameterHelper.UpdateParametersBuilder rather than by adding arguments one by
                // one.
                Data.DBExecuter.DBHelpers.ParameterBag parameter = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_nem_isi_takip_nesne>(insertObj);
                #endregion

                executer.ExecuteSpReader("fun_nem_isi_takip_nesne_insert", parameter);

                response.IsTransactionSuccess = true;
                // InsertedItem is set only after the call succeeds. It is the caller's own
                // instance, so nothing returned by the database is written into it.
                response.InsertedItem = insertObj;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;

        }
        #endregion
    }
}
