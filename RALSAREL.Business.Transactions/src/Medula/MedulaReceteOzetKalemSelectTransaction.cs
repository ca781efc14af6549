/*
 * Returns the ralsarel_view_medula_recete_ozet_kalem rows that
 * fun_medula_medula_recete_ozet_kalem_selectby_faturaid gives for one invoice id, mapped from the
 * first result table into ReceteKalemList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteOzetKalemSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MedulaReceteOzetKalemSelectRequest;
            var response = new MedulaReceteOzetKalemSelectResponse();

            try
            {
                ICommandExecuter _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag bag = new ParameterBag();

                bag.AddNewParameter("_fatura_id", request.FaturaId);

                var result = _commandExecuter.ExecuteSpReader("fun_medula_medula_recete_ozet_kalem_selectby_faturaid", bag);

                // Without a result, ReceteKalemList stays as the response created it while the
                // success flag is still set true, so callers must allow for an unset list.
                if (result.HasValue)
                {
                    response.ReceteKalemList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_medula_recete_ozet_kalem>(result.FirstTable).ToList();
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
