/*
 * Lists patients from fun_cari_hasta_liste_view_selectall_pasif, filtered by the request's Pasif
 * value. The result is returned as SelectedAllItem of an ObjectSelectAllResponse. Rows are mapped
 * to CariItemHastaView, and a fresh command executer is built for every call.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientViewSelectPasifTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PatientViewSelectPasifRequest selectAllRqMessage = RequestMessage as PatientViewSelectPasifRequest;
            ObjectSelectAllResponse selectAllRsMessage = new ObjectSelectAllResponse();
            // Null placeholder, so when the lookup returns nothing SelectedAllItem is null rather
            // than an empty array.
            ralsarel_view_cari_hasta_liste[] selectAllItem = null;

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag SpParameter = new ParameterBag();
                // The request must be a PatientViewSelectPasifRequest. A failed cast throws here,
                // inside the try, and becomes a failure response.
                SpParameter.AddNewParameter("_pasif", selectAllRqMessage.Pasif);
                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_liste_view_selectall_pasif", SpParameter);
                selectAllRsMessage.SelectedAllItem = selectAllItem;
                if (ResTbl.HasValue)
                {
                    selectAllRsMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<CariItemHastaView>(ResTbl.FirstTable);
                }
                // Set whether or not rows were found, so callers must check SelectedAllItem for
                // null.
                selectAllRsMessage.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                selectAllRsMessage.IsTransactionSuccess = false;
            }

            return selectAllRsMessage;
        }
    }
}
