/*
 * Loads the line-item summary rows of one sales invoice, chosen by SatisFaturaId, from
 * fun_satis_fatura_kalem_ozet_getby_fatura_id. Each row of the first result table is mapped to a
 * SatisOzetBilgi.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Collections.Generic;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class SatisOzetBilgiSelectTransaction: BaseBusinessTransaction
    {
        const string fatura_id_column = "_id";
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as SatisOzetBilgiRequest;
            var response = new SatisOzetBilgiResponse();
            var _commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                ResultBag result = _commandExecuter.ExecuteSpReader("fun_satis_fatura_kalem_ozet_getby_fatura_id", parameters);
                // With no result, SatisOzetBilgiList keeps its initial value while success is
                // still true, so this flag cannot tell an invoice with no lines from a missing
                // invoice.
                if (result.HasValue)
                {
                    List<SatisOzetBilgi> lst = MappingHelper.MapMultipleObject<SatisOzetBilgi>(result.FirstTable);
                    response.SatisOzetBilgiList = lst;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
               // Every exception, including a null request from a type mismatch, becomes a plain
               // failure flag with no detail.
               response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
