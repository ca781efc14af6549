/*
 * Inserts an institution account record by building parameters from the whole object and calling
 * fun_cari_kurum_insert. The id returned in the first cell of the first row is written back onto
 * the same object, which the response returns as InsertedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionCurrentInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.CariHareketleriTakibi;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.EKLE;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            // Read before the try block, so the request must be an ObjectInsertRequest; otherwise
            // the exception reaches the caller.
            var insertObject = request.InsertItem as ralsarel_tbl_cari_kurum;
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertObject);
                var result = commandExecuter.ExecuteSpReader("fun_cari_kurum_insert", parameters);
                // InsertedItem is set even when no row comes back, though success is marked only
                // inside the check below.
                response.InsertedItem = insertObject;

                if (result.HasValue)
                {
                    // Without returned rows, IsTransactionSuccess is left as the response was
                    // created. If the id conversion after this line throws, the catch turns
                    // success back to false.
                    response.IsTransactionSuccess = true;
                    (response.InsertedItem as ralsarel_tbl_cari_kurum).id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
