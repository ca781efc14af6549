/*
 * Sends a list of prescription numbers to fun_medula_silinen_recete_update in one call, as a
 * single _islem_no_list parameter, instead of updating record by record. The request is read as a
 * SatisFaturaSelectByDateRequest, and only its ReceteNoList is used. FunctionType and
 * OperationType report a Guncelle operation of Medula_Urun_Modulu.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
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
    public class MedulaSilinenReceteUpdateTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Guncelle;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as SatisFaturaSelectByDateRequest;
            var response = new ObjectUpdateResponse();

            try
            {
                var _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                var bag = new ParameterBag();

                // The whole list is bound as one value, so the stored function receives every
                // number at once. A request of another type is null here, and the exception it
                // causes is reported as failure.
                bag.AddNewParameter("_islem_no_list", request.ReceteNoList);

                _commandExecuter.ExecuteSpReader("fun_medula_silinen_recete_update", bag);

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
