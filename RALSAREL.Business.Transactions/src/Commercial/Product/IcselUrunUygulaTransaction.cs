/*
 * Runs the stored procedure fun_icsel_barkod_uygula for one product, with or without a list of
 * invoice ids. It then reloads that product's rows through IcselUrunSelectByUrunIdTransaction, so
 * the caller gets the state after the procedure ran. The procedure's own result is not read, and
 * the response's list comes only from the follow-up select. Any exception in either step marks the
 * transaction as failed and leaves the list unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class IcselUrunUygulaTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.Urun;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            IcselUrunDatilimiYapRequest request = RequestMessage as IcselUrunDatilimiYapRequest;
            IcselUrunDatilimiYapResponse response = new IcselUrunDatilimiYapResponse();
            Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                Data.DBExecuter.DBBases.ResultBag dbResult;

                ParameterBag parameterBag = new ParameterBag();
                // A null list and an empty list are treated alike: both call the procedure with
                // only _urun_id. The _fatura_kalem_id_list parameter is sent only when the list
                // holds at least one id.
                if (request.FaturaIdList == null || request.FaturaIdList?.Count == 0)
                {
                    parameterBag.AddNewParameter("_urun_id", request.UrunId, false);
                    dbResult = commandExecuter.ExecuteSpReader("fun_icsel_barkod_uygula", parameterBag);
                }
                else
                {
                    parameterBag.AddNewParameter("_urun_id", request.UrunId, false);
                    parameterBag.AddNewParameter("_fatura_kalem_id_list", request.FaturaIdList, false);
                    dbResult = commandExecuter.ExecuteSpReader("fun_icsel_barkod_uygula", parameterBag);
                }
                if (dbResult.HasValue) { }

                // The select runs as a nested transaction with a fresh by-id request carrying the
                // same UrunId. Its response is read as an ObjectSelectAllResponse whose
                // SelectedAllItem holds a ralsarel_tbl_icsel_barkod array.
                IcselUrunSelectByUrunIdTransaction icselSelectTransaction = new IcselUrunSelectByUrunIdTransaction();
                
                ObjectSelectByIdRequest selectTransactionRequest = new ObjectSelectByIdRequest()
                {
                    id = request.UrunId 
                };

                ObjectSelectAllResponse icselUrunPaginatedResponse = icselSelectTransaction.ExecuteTransaction(selectTransactionRequest) as ObjectSelectAllResponse;

                // The rows are copied into the response only when the nested select succeeded and
                // returned at least one row. Otherwise IcselUrunList stays unset while the outer
                // transaction still reports success.
                if (icselUrunPaginatedResponse.IsTransactionSuccess && icselUrunPaginatedResponse.SelectedAllItem != null && (icselUrunPaginatedResponse.SelectedAllItem as ralsarel_tbl_icsel_barkod[]).Count() > 0)
                {
                    List<ralsarel_tbl_icsel_barkod> icselUrunler = (icselUrunPaginatedResponse.SelectedAllItem as ralsarel_tbl_icsel_barkod[]).ToList();
                    response.IcselUrunList = icselUrunler;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
