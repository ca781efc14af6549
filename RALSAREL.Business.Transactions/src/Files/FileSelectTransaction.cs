/*
 * Looks up the file records for a target by passing the request's IslemTipi and TargetId to
 * fun_dosya_select, then mapping every row of the first returned table to ralsarel_tbl_dosya.
 * After a successful call FileList holds either the mapped list or an empty list when the result
 * has no value. Any exception leaves FileList unassigned by this method and IsTransactionSuccess
 * false.
 */
#region [Using library...]
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Files;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
#endregion
namespace RALSAREL.Business.Transactions.Files
{
    /// <summary>
    /// Transaction Name: FileSelectTransaction
    /// 
    /// - Payload Objects -- [Request Object] | FileSelectRequest
    /// IslemTipi, TargetId 
    /// 
    /// - Payload Objects -- [Response Object] | FileSelectResponse
    /// IslemTipi, TargetId değerlerine göre dosyalar
    /// </summary>
    public class FileSelectTransaction : BaseBusinessTransaction
    {
        #region [Transaction Implementation]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            FileSelectRequest request = RequestMessage as FileSelectRequest;
            FileSelectResponse response = new FileSelectResponse { };
            try
            {
                ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                // The parameter names _islem_tipi and _target_id must match the stored function's
                // argument names. Both values are taken from the request unchanged.
                parameterBag.AddNewParameter("_islem_tipi", request.IslemTipi);
                parameterBag.AddNewParameter("_target_id", request.TargetId);
                var sonuc = executer.ExecuteSpReader("fun_dosya_select", parameterBag);
                if (sonuc.HasValue)
                {
                    // OK fayalar geldi...
                    response.FileList = sonuc.FirstTable.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_dosya>().ToList();
                }
                else
                {
                    // An empty list instead of null lets callers iterate FileList without a null
                    // check when nothing matched.
                    response.FileList = new System.Collections.Generic.List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_dosya>();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // FileList is not assigned on this path, so callers should check
                // IsTransactionSuccess before reading it. A request of another type also ends
                // here, because the as cast made request null.
                response.IsTransactionSuccess = false;              
            }
            return response;
        }
        #endregion
    }
}
