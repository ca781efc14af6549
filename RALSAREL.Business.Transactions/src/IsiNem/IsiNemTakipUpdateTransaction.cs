/*
 * Updates a ralsarel_tbl_nem_isi_takip row by sending its nesne_id, tarih and three numbered pairs
 * of nem_orani and sicaklik values to fun_nem_isi_takip_update. The parameters are listed by hand
 * rather than built from the object, so a new property on the type is not sent until a line is
 * added here. The result is ignored, and any exception inside the try gives IsTransactionSuccess
 * false.
 */
#region [Using library...]
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
#endregion

namespace RALSAREL.Business.Transactions.IsiNem
{
    public class IsiNemTakipUpdateTransaction : BaseBusinessTransaction
    {        
        #region [METHOD: ExecuteTransaction]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Objects]
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            // A null request throws here, outside the try. An UpdateItem of another type becomes
            // null and then fails at updateObj.nesne_id inside the try, giving a failed response.
            ralsarel_tbl_nem_isi_takip updateObj = request.UpdateItem as ralsarel_tbl_nem_isi_takip;

            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion
            try
            {
                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                // Apart from the readings, only nesne_id and tarih are sent, so these two values
                // are all the stored function has to locate the row to update.
                parameter.AddNewParameter("_nesne_id", updateObj.nesne_id);
                parameter.AddNewParameter("_tarih", updateObj.tarih);
                // The readings go in numbered pairs from 1 to 3, each nem_orani followed by the
                // sicaklik with the same number.
                parameter.AddNewParameter("_nem_orani1", updateObj.nem_orani1);
                parameter.AddNewParameter("_sicaklik1", updateObj.sicaklik1);
                parameter.AddNewParameter("_nem_orani2", updateObj.nem_orani2);
                parameter.AddNewParameter("_sicaklik2", updateObj.sicaklik2);
                parameter.AddNewParameter("_nem_orani3", updateObj.nem_orani3);
                parameter.AddNewParameter("_sicaklik3", updateObj.sicaklik3);
                #endregion

                executer.ExecuteSpReader("fun_nem_isi_takip_update", parameter);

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
