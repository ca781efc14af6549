/*
 * Loads all prim targets through fun_prim_hedef_select_all and maps the first result table into a
 * list of ralsarel_tbl_prim_hedef. No request data is read, so RequestMessage may be null. Success
 * is reported even when nothing comes back. Only an exception gives a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Linq;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new PrimHedefListeObjectsResponse();

            ICommandExecuter comm = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Select All
                ResultBag result = comm.ExecuteSpReader("fun_prim_hedef_select_all");
                #endregion

                #region Response
                // Without a value, ResultList stays as constructed while success is still set
                // below.
                if (result.HasValue)
                {
                    response.ResultList = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_prim_hedef>().ToList();
                }
                response.IsTransactionSuccess = true;
                #endregion
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
