/*
 * Fetches the examination records for one sale id through the database function fun_muayene_select
 * and maps them into ralsarel_tbl_muayene objects on an ObjectSelectAllResponse. The generic
 * ObjectSelectByIdRequest supplies the id.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MuayeneSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest Request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();

            // Built outside the try, so a failure while creating the executer reaches the caller
            // as an exception instead of a response with IsTransactionSuccess false.
            Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag _parameterBag = new ParameterBag();
                // The request's id is bound as the _satis_id parameter, so the lookup is keyed by
                // sale rather than by examination.
                _parameterBag.AddNewParameter("_satis_id", Request.id, false);
                Data.DBExecuter.DBBases.ResultBag dboResponse = commandExecuter.ExecuteSpReader("fun_muayene_select", _parameterBag);

               

                if (dboResponse.HasValue)
                {
                    // Left unset when the function returns no result, while the call is still
                    // reported as successful.
                    Response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_muayene>(dboResponse.FirstTable);

                }

                Response.IsTransactionSuccess = true;
            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }
    }
}
