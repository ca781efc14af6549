/*
 * Returns the group links stored for one product. The request id is passed as _urun_id to
 * fun_ralsarel_tbl_urun_grup_mustahzar_temel_select, and the first table is mapped into an array
 * of ralsarel_tbl_urun_grup_mustahzar_temel held in SelectedAllItem. Success is set whenever the
 * call returns, empty results included. A request of another type, or any database error, is
 * caught and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Data.SqlTypes;

namespace RALSAREL.Business.Transactions.Common.ProductGroup
{
    public class UrunGrupSelectByIdProductionTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Because the id is sent under this name, the request's id is treated as a product id, not
        /// a group id.
        /// </summary>
        private const string IdentifyColumnField = "_urun_id";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest selectById = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prm = new ParameterBag();
                prm.AddNewParameter(IdentifyColumnField, selectById.id);

                var executerResponse = CommandExecuter.ExecuteSpReader("fun_ralsarel_tbl_urun_grup_mustahzar_temel_select", prm);

                if (executerResponse.HasValue)
                {
                    response.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_urun_grup_mustahzar_temel>(
                            executerResponse.FirstTable);
                }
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
