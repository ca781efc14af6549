/*
 * Sends a patient id to fun_hasta_grup_borc_select_by_hasta_id and maps each row of the first
 * table to a ralsarel_tbl_cari_hasta, returning them as a list in EmanetVeresiyeSonucListe. An
 * exception raised inside the try is caught and turned into IsTransactionSuccess being false.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Reads the group debt rows for a patient, mapped as patient account records.
    /// </summary>
    public class CariIDVeresiyeEmanetSorguTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of any other type becomes null here, and reading HastaId then throws
            // inside the try, so the call returns a failure response.
            CariIdVeresiyeEmanetSorguRequest currentRequestMessage =
                RequestMessage as CariIdVeresiyeEmanetSorguRequest;
            CariIdVeresiyeEmanetSorguResponse response = new CariIdVeresiyeEmanetSorguResponse();

            // The executer is built outside the try, so an exception while obtaining it reaches
            // the caller instead of the failure flag.
            Data.DBExecuter.Interfaces.ICommandExecuter CurrentExecuter;
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag CurrentParameters = new ParameterBag();
                CurrentParameters.AddNewParameter("_hasta_id", currentRequestMessage.HastaId);

                Data.DBExecuter.DBBases.ResultBag CurrentResult;
                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_hasta_grup_borc_select_by_hasta_id", CurrentParameters);
                if (CurrentResult.HasValue)
                {
                    response.EmanetVeresiyeSonucListe = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_cari_hasta>(CurrentResult.FirstTable).ToList();
                }

                // Success is reported even when no rows come back, leaving
                // EmanetVeresiyeSonucListe unset.
                response.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {
                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
