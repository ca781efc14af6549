/*
 * Lists the past-transaction line items of one invoice. The request id is sent as _fatura_id, and
 * the first result table is mapped to an array of ralsarel_view_hasta_gecmis_islem_kalemler on
 * SelectedAllItem. The executer is always newly built.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class HastaGecmisIslemKalemlerSelectByFaturaIdTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var _request = RequestMessage as ObjectSelectByIdRequest;
            var _response = new ObjectSelectAllResponse();
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_fatura_id", _request.id);
                ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_gecmis_islem_kalemler_selectbyfaturaid", parameterBag);
                // Success is set as soon as the call returns, so an invoice with no rows still
                // gives a successful response, with SelectedAllItem left unset. The select-by-id
                // transactions differ: they report success only when rows exist.
                _response.IsTransactionSuccess = true;
                if (resultBag.HasValue) {
                    _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_hasta_gecmis_islem_kalemler>(resultBag.FirstTable);
                }
            }
            catch (Exception)
            {
                _response.IsTransactionSuccess = false;
            }
            
            return _response;
        }
    }
}
