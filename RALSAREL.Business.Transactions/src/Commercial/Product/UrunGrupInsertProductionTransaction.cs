/*
 * Adds one product to several product groups by sending the request's group id list and single
 * product id to fun_urun_grup_mustahzar_temel_insert_list. The database result is not read, so
 * success only means the call completed without an exception. Any exception, including one caused
 * by a request of another type, is reported as failure with no message. Authentication treats this
 * as an insert on FarkliGrupProductInsert.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class UrunGrupInsertProductionTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.FarkliGrupProductInsert; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Insert; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TopluUrunGrupUrunEkleRequest insertRequest = RequestMessage as TopluUrunGrupUrunEkleRequest;
            ObjectInsertResponse insertResponse = new ObjectInsertResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag prm = new ParameterBag();
                // The parameter name is singular, but it carries the whole list of group ids.
                prm.AddNewParameter("_urun_grup_id", insertRequest.UrunGrupIdList);
                prm.AddNewParameter("_urun_id", insertRequest.UrunId);

                var executerResponse = CommandExecuter.ExecuteSpReader("fun_urun_grup_mustahzar_temel_insert_list",prm);

                insertResponse.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                insertResponse.IsTransactionSuccess = false;

            }

            return insertResponse;
        }
    }
}
