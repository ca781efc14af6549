/*
 * Lists every sub-count of one main count id by running fun_sayim_alt_sayim_select_by_sayim_id and
 * mapping all rows of its first table into AltSayimListe.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Sayim
{

    public class AltSayimSelectByAnaSayimTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AltSayimSelectByAnaSayimIdRequest request = RequestMessage as AltSayimSelectByAnaSayimIdRequest;
            AltSayimSelectByAnaSayimIdResponse response = new AltSayimSelectByAnaSayimIdResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_sayim_id", request.AnaSayimId);
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_alt_sayim_select_by_sayim_id", parameterBag);
                // Success is set as soon as the call returns, before the row check, so an empty
                // result is a successful response with AltSayimListe unassigned; only an exception
                // skips this.
                response.IsTransactionSuccess = true;
                if (resultExecuter.HasValue)
                {
                    List<ralsarel_tbl_sayim_alt_sayim> view = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_alt_sayim>(resultExecuter.FirstTable);
                    response.AltSayimListe = view;
                }
            }
            catch { }
            // After an exception the response is still returned, with success never set here.
            return response;
        }
    }
}
