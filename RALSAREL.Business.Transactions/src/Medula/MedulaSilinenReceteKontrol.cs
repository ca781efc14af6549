/*
 * Asks fun_medula_fatura_silinen_check whether a ralsarel_tbl_satis_fatura_silinenler record
 * exists for a prescription number. IsExistOrUpdated is true when no result came back or the first
 * row maps to null. It is false when that row maps to a record.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaSilinenReceteKontrol : BaseBusinessTransaction
    {
        /// <summary>
        /// This is the parameter name the stored function expects for the prescription number.
        /// </summary>
        const string CS_PARAMETER_RECETE_NO = "_recete_no";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var deletedInvoice = new ralsarel_tbl_satis_fatura_silinenler();
            var request = RequestMessage as FaturaControlRequest;
            var response = new FaturaControlResponse();
            // The executer is fetched before the try, so a failure here propagates to the caller
            // instead of becoming IsTransactionSuccess false.
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.ReceteNo);

                var result = executer.ExecuteSpReader("fun_medula_fatura_silinen_check", paramBag);

                if(result.HasValue)
                {
                    // Only the first row is mapped and any further rows are ignored; indexing row
                    // 0 of a table with no rows throws, and the catch then reports failure.
                    deletedInvoice = MappingHelper.MapSingleObject<ralsarel_tbl_satis_fatura_silinenler>(result.FirstTable.Rows[0]);

                    if(deletedInvoice == null)
                    {
                        response.IsExistOrUpdated = true;
                    }
                    else
                    {
                        response.IsExistOrUpdated = false;
                    }
                }

                else
                {
                    response.IsExistOrUpdated = true;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
