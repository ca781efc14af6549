/*
 * Inserts one ralsarel_tbl_medula_silinen_recete record through fun_medula_silinen_recete_insert,
 * with the parameters built by InsertParametersBuilder from the record's properties. FunctionType
 * and OperationType report an Ekle operation of Medula_Urun_Modulu to the base transaction. The
 * returned reader result is not read. Any exception, including one from a request that is not an
 * ObjectInsertRequest, is swallowed and reported only as IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaSilinenReceteInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Medula_Urun_Modulu;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Ekle;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();

            try
            {
                var cExecute = Data.DependencyController.Build.GetCommandExecuter();
                // The insert item must be a ralsarel_tbl_medula_silinen_recete, because its
                // properties become the function parameters.
                var param = InsertParametersBuilder.Build<ralsarel_tbl_medula_silinen_recete>(request.InsertItem as ralsarel_tbl_medula_silinen_recete);

                cExecute.ExecuteSpReader("fun_medula_silinen_recete_insert", param);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
