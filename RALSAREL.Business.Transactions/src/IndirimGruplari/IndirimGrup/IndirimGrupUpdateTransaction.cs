/*
 * Writes a ralsarel_tbl_indirim_grup entity through fun_indirim_grup_update. The parameters are
 * built from the entity by ParameterHelper.UpdateParametersBuilder, and the same entity is handed
 * back on success.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    /// <summary>
    /// ralsarel_tbl_indirim_grup nesnesinin update sorgusunu cagirir
    /// </summary>
    public class IndirimGrupUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        ///  nesnedeki veriler kullanilarak ralsarel_tbl_indirim_grup table'a update eder 
        /// </summary>
        /// <param name="RequestMessage">
        ///  Serverdan gelen mesaj
        ///</param>
        ///<returns>
        ///  response nesnesindeki veriler gonderilerek Server'a mesaj gonderilir 
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectUpdateRequest;
            var response = new ObjectUpdateResponse();
            // The request is dereferenced before the try block, so a null request throws to the
            // caller instead of producing a false result. An UpdateItem of another type yields a
            // null entity here.
            var updateEntity = request.UpdateItem as ralsarel_tbl_indirim_grup;
            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
    transactionMode: true);


            ParameterBag queryParameters;

            try
            {
                // Parameter names and values come from the entity's properties as the builder maps
                // them, so the entity's shape determines what fun_indirim_grup_update receives.
                queryParameters = ParameterHelper.UpdateParametersBuilder.Build(updateEntity);
                transactionExecuter.ExecuteSpReader(
                    "fun_indirim_grup_update",
                    queryParameters);

                response.IsTransactionSuccess = true;

                // The reader result is discarded, so any values the database function computes are
                // not reflected in the returned entity.
                response.UpdatedItem = updateEntity;
            }
            catch (Exception ex)
            {
                // Unlike the other transactions here, the exception is logged, with an empty extra
                // message, before false is returned.
                SystemHelpers.SaveExceptionLog(ex, "");
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
