/*
 * Creates a product group from the fields of an UrunGrupEkleDuzenleRequest by calling
 * fun_urun_grup_insert. It returns the new group's id, taken from the first cell of the first
 * result table. The overrides report UrunGruplari and Ekleme as this transaction's
 * AuthenticationFunctionType and AuthenticationOperationType. Exceptions are written through
 * SystemHelpers.SaveExceptionLog before the false flag is set.
 */
#region [Using library...]
using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.Enums;

#endregion

namespace RALSAREL.Business.Transactions.Groups.UrunGrup
{
    public class UrunGrupInsertTransaction : BaseBusinessTransaction
    {
        #region [PROPERTY - PUBLIC: FunctionType, OperationType]
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.UrunGruplari; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Ekleme; } }
        #endregion

        #region  [METHOD: Transaction Executer]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            #region [Defines...]
            UrunGrupEkleDuzenleRequest request = requestMessage as UrunGrupEkleDuzenleRequest;
            UrunGrupEkleDuzenleResponse response = new UrunGrupEkleDuzenleResponse();
            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            #endregion

            try
            {

                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                // A null request, including one of another type that the as cast turned into null,
                // skips the database call entirely. The response then comes back without this
                // method ever setting IsTransactionSuccess.
                if (request != null)
                {
                    parameter.AddNewParameter("_parentid", request.UrunGrupParentId);
                    parameter.AddNewParameter("_grupadi", request.UrunGrupAdi);
                    parameter.AddNewParameter("_kar_oran", request.UrunGrupKarOrani);
                    parameter.AddNewParameter("_miad_takip", request.UrunGrupMiadTakipEt);
                    // _rx_kozmetik_grup_id is always sent as null from this transaction, whatever
                    // the request holds.
                    parameter.AddNewParameter("_rx_kozmetik_grup_id", null);
                    #endregion
                    #region [Set Command]
                    Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_grup_insert", parameter);
                    // Success is set before the id is read, so if reading Rows[0][0] or converting
                    // it throws, the catch turns the flag back to false.
                    response.IsTransactionSuccess = true;
                    #endregion
                    #region [Execute And Return]
                    if (result.HasValue)
                    {
                        // Convert.ToInt32 turns the first column of the first row into the id; for
                        // example, a cell holding 17 gives UrunGrupId 17. When the result has no
                        // value, UrunGrupId keeps its default.
                        response.UrunGrupId = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                    }
                    #endregion
                }
            }
            catch (Exception exc)
            {
                SystemHelpers.SaveExceptionLog(exc, "");
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion

    }
}
