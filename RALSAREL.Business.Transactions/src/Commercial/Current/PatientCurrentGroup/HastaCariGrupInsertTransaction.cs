/*
 * Inserts one patient current-account group row through fun_hasta_cari_grup_insert and returns the
 * same object with its new id filled in. Parameters come from InsertParametersBuilder applied to
 * that object. Any exception while building them or running the function is caught and turns the
 * result into a failure.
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

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup
{
  public class HastaCariGrupInsertTransaction : BaseBusinessTransaction
    {
       

      

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest RequestObject = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse ResponseObject = new ObjectInsertResponse();
            // A request of any other type skips all work and returns a response whose success flag
            // this method never set.
            if (RequestObject!=null)
            {
                var DataBaseObject = RequestObject.InsertItem as ralsarel_tbl_hasta_cari_grup;
                ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                try
                {
                    ParameterBag InsertParameter = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_hasta_cari_grup>(DataBaseObject);
                    ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_cari_grup_insert", InsertParameter);
                    ResponseObject.IsTransactionSuccess = true;
                    // The response holds the caller's own object, since the cast above is a
                    // reference conversion, so writing the id below changes that object as well.
                    ResponseObject.InsertedItem = DataBaseObject;

                    // The new id is read from the first column of the first returned row. If
                    // HasValue is true but no row exists, the exception lands in the catch, which
                    // sets success false while InsertedItem stays assigned.
                    if (TransactionResult.HasValue)
                    {
                        (ResponseObject.InsertedItem as ralsarel_tbl_hasta_cari_grup).id = Convert.ToInt32(TransactionResult.FirstTable.Rows[0][0]);                       
                    }
                }
                catch (Exception Ex)
                {

                    ResponseObject.IsTransactionSuccess = false;
                }
            }
            return ResponseObject;
        }
    }
}
