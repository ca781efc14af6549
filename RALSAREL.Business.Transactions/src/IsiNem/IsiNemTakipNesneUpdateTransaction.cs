/*
 * Updates one ralsarel_tbl_nem_isi_takip_nesne from an ObjectUpdateRequest. It builds parameters
 * from the object with UpdateParametersBuilder and calls fun_nem_isi_takip_nesne_update. The
 * result of the call is ignored.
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
    public class IsiNemTakipNesneUpdateTransaction : BaseBusinessTransaction
    {        
        #region [METHOD: ExecuteTransaction]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Objects]
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            // This line runs outside the try, so a null request throws to the caller. An
            // UpdateItem of another type becomes null and goes on to the builder inside the try.
            ralsarel_tbl_nem_isi_takip_nesne updateObj = request.UpdateItem as ralsarel_tbl_nem_isi_takip_nesne;

            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion
            try
            {
                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_nem_isi_takip_nesne>(updateObj);
                #endregion

                executer.ExecuteSpReader("fun_nem_isi_takip_nesne_update", parameter);

                // No affected-row count is checked. An object with no matching row still reports
                // true if the stored function returns normally.
                response.IsTransactionSuccess = true;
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
