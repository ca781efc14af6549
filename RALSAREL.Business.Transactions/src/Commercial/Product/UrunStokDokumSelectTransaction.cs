/*
 * Runs the report procedure rpt_fun_stok_karekod_dokum with no parameters and returns its rows as
 * a list of UrunStokDokum; the request message is not read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.StaticData.CariSelect;
using System;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class UrunStokDokumSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunStokDokumSelectResponse response = new UrunStokDokumSelectResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();

                ResultBag dbResult = commandExecuter.ExecuteSpReader("rpt_fun_stok_karekod_dokum" , parameterBag);
                // Success is reported only when rows come back. An empty result leaves
                // IsTransactionSuccess at its default and ResultList unset.
                if (dbResult.HasValue)
                {
                    response.ResultList = MappingHelper.MapMultipleObject<UrunStokDokum>(dbResult.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
