/*
 * Fetches every patient account group row with one database function call and maps the first
 * result table into an array of entities on the response. A new executer is taken from the
 * dependency controller on each call. Any exception from the call or the mapping is caught and
 * reported only as IsTransactionSuccess false.
 */
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup
{
    /// <summary>
    /// Lists all patient account groups.
    /// </summary>
    public class HastaCariGrupSelectAllTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse ResponseObject = new ObjectSelectAllResponse();
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {

                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_cari_grup_selectall");
                // Success holds even when no rows return, leaving the item null.
                ResponseObject.IsTransactionSuccess = true;
                if (TransactionResult.HasValue)
                {
                    // Each row of the first table becomes one ralsarel_tbl_hasta_cari_grup. For
                    // example, three returned rows give a three-element array.
                    ResponseObject.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_cari_grup>(TransactionResult.FirstTable);
                }
            }
            catch
            {
                // This overwrites a success already set above when the mapping throws, and the
                // exception itself is discarded.
                ResponseObject.IsTransactionSuccess = false;
            }

            return ResponseObject;
        }
    }
}
