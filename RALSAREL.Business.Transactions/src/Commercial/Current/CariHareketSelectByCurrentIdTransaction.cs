/*
 * Lists all movement rows of one current account by calling fun_cari_hareket_selectbycariid with
 * the request's currentId. The rows are mapped into an array of ralsarel_tbl_cari_hareket_v2.
 * Success is set only when rows come back, and an exception sets it to false.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketSelectByCurrentIdTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Parameter name that fun_cari_hareket_selectbycariid expects for the account id.
        /// </summary>
        const string CS_SELECT_PARAMETER = "_cari_id";


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            // Only an ObjectSelectByCurrentIdRequest works here, because any other type becomes
            // null and its currentId read throws before the try block.
            var requestMessage = RequestMessage as ObjectSelectByCurrentIdRequest;
            var responseMessage = new ObjectSelectByCurrentIdResponse();

            var CariId = requestMessage.currentId;
           
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_SELECT_PARAMETER,CariId);

                var resultExist = commandExecuter.ExecuteSpReader("fun_cari_hareket_selectbycariid", parameterBag);
                // With no rows, IsTransactionSuccess is not set here and SelectedByCurrentIdItems
                // stays unassigned.
                if (resultExist.HasValue)
                {

                    // Every row of the first result table is mapped into the array.
                    responseMessage.SelectedByCurrentIdItems = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_hareket_v2>(resultExist.FirstTable);
                    responseMessage.IsTransactionSuccess = true;
                }

            }
            catch
            {
                responseMessage.IsTransactionSuccess = false;
            }

            return responseMessage;

        }

    }
}
