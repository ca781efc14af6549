/*
 * Inserts one note record. The request's item is turned into parameters by InsertParametersBuilder
 * and passed to fun_cari_not_insert. The new id returned in the first cell of the result is
 * written back into that same item, which then goes back as InsertedItem. Failures surface only as
 * IsTransactionSuccess being false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.CurrentNotes
{
    public class CurrentNotesInsertTransaction : BaseBusinessTransaction
    {
        #region Constructors

        #endregion

        #region Properties

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Cari; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }

        #endregion

        #region Private Methods

        #endregion

        #region Transaction Methods
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            // A null request, or a request of another type, skips all database work and reports
            // false.
            ObjectInsertRequest insertMessage = requestMessage as ObjectInsertRequest;
            ObjectInsertResponse objectInsertResponse = new ObjectInsertResponse();

            if (insertMessage != null)
            {
                ralsarel_tbl_cari_notlar ralsarelTblCariNotlar = insertMessage.InsertItem as ralsarel_tbl_cari_notlar;
                try
                {
                    // Throwing here routes a missing or wrongly typed InsertItem into the catch
                    // below, so it is reported as false rather than passed to the builder.
                    if (ralsarelTblCariNotlar == null)
                        throw new ArgumentNullException("currentItem");

                    ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                    // The builder derives the whole parameter bag from the entity, so the
                    // routine's arguments follow the properties of ralsarel_tbl_cari_notlar.
                    ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cari_notlar>(ralsarelTblCariNotlar);
                    var resultBag = commandExecuter.ExecuteSpReader("fun_cari_not_insert", parameterBag);

                    // The item is attached before the id is known, so the response carries it even
                    // when no result comes back.
                    objectInsertResponse.InsertedItem = ralsarelTblCariNotlar;
                    // The id comes from the first column of the first row of the first table; a
                    // returned 42 becomes id 42. When HasValue is false, this method never sets
                    // the flag.
                    if (resultBag.HasValue)
                    {
                        (objectInsertResponse.InsertedItem as ralsarel_tbl_cari_notlar).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
                        objectInsertResponse.IsTransactionSuccess = true;
                    }

                }
                catch
                {
                    objectInsertResponse.IsTransactionSuccess = false;
                }
            }
            else
            {
                objectInsertResponse.IsTransactionSuccess = false;
            }

            return objectInsertResponse;
        }

        #endregion
    }
}
