/*
 * Inserts an array of patient diagnosis group pairing rows one at a time through
 * fun_hasta_teshis_grup_eslestirme_insert and writes each returned id back into its array element.
 * The request may supply an executer through OpenCommandExecuter, and all inserts then run on it.
 * Otherwise, a new executer is built. The response returns the same array, whose elements now
 * carry their ids.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using System.Dynamic;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair
{
  public class HastaTeshisGrupEslestirmeInsertTransaction : BaseBusinessTransaction
    {

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.hasta_teshis_kodu_listesi; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.hasta_teshis_kodu_listesi_eslestirme; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest RequestObject = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse ResponseObject = new ObjectInsertResponse();

            // This runs before the try block, so a request of another type leaves RequestObject
            // null and throws to the caller. An InsertItem that is not this array type only
            // becomes null here and then fails in the loop inside the try.
            var DataBaseObject = RequestObject.InsertItem as ralsarel_tbl_hasta_teshis_grup_eslestirme[];
            ICommandExecuter MyExecuter = RequestObject.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : RequestObject.OpenCommandExecuter;
       try
            {

                // If an element fails, the elements before it are already inserted and keep their
                // ids, the loop stops, and InsertedItem is never assigned.
                foreach (var variable in DataBaseObject)
                {
                    ParameterBag InsertParameter = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_hasta_teshis_grup_eslestirme>(variable);
                    ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_teshis_grup_eslestirme_insert", InsertParameter);

                    if (TransactionResult.HasValue)
                    {
                        // The flag is raised only here and never lowered in the loop, so one
                        // element returning a value is enough for a true result. An empty array
                        // leaves the flag untouched by this method.
                        ResponseObject.IsTransactionSuccess = true;
                        variable.id = Convert.ToInt32(TransactionResult.FirstTable.Rows[0][0]);
                    }
                }
                ResponseObject.InsertedItem = DataBaseObject;
            }
            catch (Exception Ex)
            {
                ResponseObject.IsTransactionSuccess = false;
            }
            return ResponseObject;
        }
    }
}
