/*
 * Fetches one hospital account record by id through fun_cari_hastane_select. The request's id is
 * turned into a string and sent as "_id", a name built from the record type's "id" property. When
 * no row comes back the response holds a blank new record rather than null; otherwise only the
 * first row is mapped. Errors are logged through Logger when one is set and reported as
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            ralsarel_tbl_cari_hastane selectedRecord = new ralsarel_tbl_cari_hastane();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string columnFieldValue = string.Empty;

            try
            {
                PropertyInfo columnField = selectedRecord.GetType().GetProperty(IdentifyColumnField);
                // A null or mismatched request throws here, inside the try, so it is logged and
                // reported as failure; for id 15 the value sent is "15".
                columnFieldValue = request.id.ToString();

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_"+ columnField.Name, columnFieldValue);
                ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_hastane_select", parameters);

                // Assigned before the check so a missing row yields a blank record instead of
                // null; callers see "not found" only as empty fields.
                response.SelectedByIdItem = selectedRecord;
                if (result.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hastane>(result.FirstTable.Rows[0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The null-conditional call skips logging when no Logger is set, but failure is
                // still marked.
                Logger?.Error("Hastane id'ye göre getirme transaction işlemi sırasında hata oluştu:", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
