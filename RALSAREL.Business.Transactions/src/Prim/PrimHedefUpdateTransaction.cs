/*
 * Updates one prim target by sending the id and xml of the request's pHedef to
 * fun_prim_hedef_update. Both response flags are set only after the call returns. Any exception,
 * including one from a null request or null pHedef, yields a failed response with
 * response.response left unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PrimHedefListeUpdateObjectsRequest request = RequestMessage as PrimHedefListeUpdateObjectsRequest;
            PrimHedefListeUpdateObjectsResponse response = new PrimHedefListeUpdateObjectsResponse();

            var _prim_hedef = request;

            ICommandExecuter comm = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_id", _prim_hedef.pHedef.id);
                // Only id and xml are sent; no other member of pHedef reaches the function.
                paramBag.AddNewParameter("_xml", _prim_hedef.pHedef.xml);


                comm.ExecuteSpReader("fun_prim_hedef_update", paramBag);

                // The same outcome is mirrored in two flags, both true only after the call has
                // returned.
                response.response = true;
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
