/*
 * Calls fun_sutun_bilgi_insert_update for a user id and view name. Every row it produces is
 * returned as ralsarel_tbl_sutun_bilgi objects in InsertedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SutunBilgiInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            SutunBilgiInsertUpdateRequest request = requestMessage as SutunBilgiInsertUpdateRequest;
            SutunBilgiInsertUpdateResponse response = new SutunBilgiInsertUpdateResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            ParameterBag parameterBag = new ParameterBag();
            // The parameters are read before the try, so a null or wrong-typed request throws out
            // of the method instead of being logged.
            parameterBag.AddNewParameter("_kullanici_id", request.KullaniciId);
            parameterBag.AddNewParameter("_view_name", request.ViewName);
            try
            {
                var insertResult = commandExecuter.ExecuteSpReader("fun_sutun_bilgi_insert_update", parameterBag);
                // The flag is set before mapping. If mapping then throws, the catch sets it back
                // to false.
                response.IsTransactionSuccess = true;
                // Maps the whole first table, so the array can hold zero, one or many rows.
                response.InsertedItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_sutun_bilgi>(insertResult.FirstTable);
            }
            catch (Exception exception)
            {
                // Exceptions are logged through SystemHelpers.SaveExceptionLog and reported only
                // as a false flag.
                SystemHelpers.SaveExceptionLog(exception);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
