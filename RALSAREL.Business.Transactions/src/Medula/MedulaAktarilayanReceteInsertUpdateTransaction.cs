/*
 * Writes one ralsarel_tbl_medula_aktarilamayan_recete record through
 * fun_medula_aktarilamayan_recete_insert_update, with the parameters built from the record's
 * properties as in the plain insert transaction. It reports the same Medula_Urun_Modulu function
 * and Ekle operation as the plain insert, so the base transaction treats both alike. A request
 * that is not an ObjectInsertRequest, or any failure while building or calling, ends in
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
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
    public class MedulaAktarilayanReceteInsertUpdateTransaction : BaseBusinessTransaction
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

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();

            try
            {
                ICommandExecuter _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                // Parameters are built from the record's own properties. The insert item must be a
                // ralsarel_tbl_medula_aktarilamayan_recete for the cast to produce a value.
                ParameterBag bag = InsertParametersBuilder.Build<ralsarel_tbl_medula_aktarilamayan_recete>(request.InsertItem as ralsarel_tbl_medula_aktarilamayan_recete);
                // Whether a row is added or changed depends on the stored function alone; its
                // result is not read here, and success means only that the call returned without
                // an exception.
                _commandExecuter.ExecuteSpReader("fun_medula_aktarilamayan_recete_insert_update", bag);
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
