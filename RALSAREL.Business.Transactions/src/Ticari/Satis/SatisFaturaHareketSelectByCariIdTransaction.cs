/*
 * Fetches the movement rows for one invoice and account pair by passing both ids to a single
 * stored procedure and mapping its first result table onto the response. The executer is obtained
 * before the try, but every use of it and of the request happens inside it, so a mistyped request
 * ends as a failed response rather than an exception.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Reads the account movements for one invoice and account pair.
    /// </summary>
    public class SatisFaturaHareketSelectByCariIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Any other request type becomes null here, and reading SatisFaturaId below then
            // throws inside the try.
            var request = RequestMessage as SatisFaturaHareketSelectByCariIdRequest;
            var response = new SatisFaturaHareketSelectByCariIdResponse();

            ICommandExecuter iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iParameterBag = new ParameterBag();
                iParameterBag.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                iParameterBag.AddNewParameter("_cari_id", request.CariId);
                var resultBag = iExecuter.ExecuteSpReader("fun_satis_cari_hareket_selectbycariid", iParameterBag);
                // An empty result leaves IsTransactionSuccess at its default, so callers cannot
                // tell "no rows" from a failure unless that default is true.
                if (resultBag.HasValue)
                {
                    // Only FirstTable is mapped, into a collection of
                    // ralsarel_tbl_cari_hareket_v2.
                    response.CariHareket = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hareket_v2>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                // The exception is discarded: nothing is logged and ErrorMessageText stays unset.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
