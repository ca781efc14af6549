/*
 * Fetches one account's statement rows from the fun_cari_dokum_rapor database function and returns
 * them in an ObjectSelectByCurrentIdResponse. ExecuteTransaction casts the request, binds the
 * account id and both transaction dates under the constant parameter names, runs the reader and
 * maps its first table into ralsarel_tmp_cari_dokum_rapor items.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;


namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    /// <summary>
    /// Produces an account statement for one account between the start and end transaction dates.
    /// </summary>
    public class CariDokumRaporTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These names must match the parameter names of fun_cari_dokum_rapor.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_cari_id";
        private const string CS_START_DATE = "_start_date";
        private const string CS_END_DATE = "_end_date";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            // For a request of another type the as cast gives null, so reading CariId below throws
            // inside the try and the caller gets IsTransactionSuccess false.
            var requestMessage = RequestMessage as CariHareketSelectRequest;
            var response = new ObjectSelectByCurrentIdResponse();

            // The executer is obtained before the try, so a failure here reaches the caller as an
            // exception.
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter(CS_SELECT_PARAMETER, requestMessage.CariId);
                parameters.AddNewParameter(CS_START_DATE, requestMessage.IslemTarihiBaslangic);
                parameters.AddNewParameter(CS_END_DATE, requestMessage.IslemTarihiBitis);

                var result = commandExecuter.ExecuteSpReader("fun_cari_dokum_rapor",parameters);

                // Without a value from the reader, SelectedByCurrentIdItems stays unset and
                // success is not set.
                if (result.HasValue)
                {
                    // Only the first table of the reader result is mapped.
                    response.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_cari_dokum_rapor>(result.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch(Exception)
            { response.IsTransactionSuccess = false; }
            return response;
        }

    }
}
