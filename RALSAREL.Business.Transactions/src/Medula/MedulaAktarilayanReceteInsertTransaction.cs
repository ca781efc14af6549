/*
 * Inserts one ralsarel_tbl_medula_aktarilamayan_recete record through
 * fun_medula_aktarilamayan_recete_insert, with the parameters built from the record's own
 * properties. FunctionType and OperationType tell the base transaction that this is an Ekle
 * operation of the Medula_Urun_Modulu function. Any exception, including the one a request of
 * another type causes, is caught and turned into IsTransactionSuccess false, and the exception
 * detail is dropped.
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
    public class MedulaAktarilayanReceteInsertTransaction : BaseBusinessTransaction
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
                // The insert item must be a ralsarel_tbl_medula_aktarilamayan_recete, because its
                // properties become the parameters.
                ParameterBag bag = InsertParametersBuilder.Build<ralsarel_tbl_medula_aktarilamayan_recete>(request.InsertItem as ralsarel_tbl_medula_aktarilamayan_recete);
                // The reader result is never inspected, so success here only means that building
                // the parameters and calling the stored function did not throw.
                _commandExecuter.ExecuteSpReader("fun_medula_aktarilamayan_recete_insert", bag);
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
