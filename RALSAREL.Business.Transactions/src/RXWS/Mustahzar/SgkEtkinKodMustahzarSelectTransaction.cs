/*
 * Lists the product ids linked to one SGK active-ingredient code through the database function
 * fun_sgketkinkod_mustahzar_select. Only the first column of each returned row is read. The
 * response is marked successful whether or not rows came back. An exception is swallowed, and
 * IsTransactionSuccess is not set true here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Collections.Generic;
using System.Data;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class SgkEtkinKodMustahzarSelectTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SgkEtkinKodMustahzarRequest;
            var result = new SgkEtkinKodMustahzarResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_sgketkinkod", request.SgkEtkinKod);

                var execResult = executer.ExecuteSpReader("fun_sgketkinkod_mustahzar_select", parameterBag);

                if (execResult.HasValue)
                {
                   // Created only when the query returns data, so on an empty result UrunIdList is
                   // not assigned by this method.
                   result.UrunIdList= new List<int>();
                    foreach (DataRow item in execResult.FirstTable.Rows)
                    {
                        var urn = 0;
                        // A value that is not an integer becomes 0 and is still added, so for
                        // example a row holding "abc" adds 0 to the list.
                        int.TryParse(item[0].ToString(), out urn);
                        result.UrunIdList.Add(urn);
                    }
                }
                result.IsTransactionSuccess = true;
            }
            catch
            {

            }

            return result;
        }
    }
}
