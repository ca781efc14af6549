/*
 * Lists all main counts by calling fun_sayim_ana_sayim_select_all without parameters and mapping
 * its first table; the request argument is unused. It reports SayimIslemleri and AnasayfaErişim as
 * its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimSelectAllTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.SayimIslemleri;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.AnasayfaErişim;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SayimSelectAllResponse response = new SayimSelectAllResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_ana_sayim_select_all");
                // Success is set right after the call, so a result with no rows still gives a
                // successful response with SayimListe unassigned; an exception leaves the flag as
                // constructed.
                response.IsTransactionSuccess = true;

                if (resultExecuter.HasValue)
                {
                    List<ralsarel_tbl_sayim_ana_sayim> view = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_ana_sayim>(resultExecuter.FirstTable);
                    response.SayimListe = view;
                }
            }
            catch { }
            return response;
        }

    }
}
