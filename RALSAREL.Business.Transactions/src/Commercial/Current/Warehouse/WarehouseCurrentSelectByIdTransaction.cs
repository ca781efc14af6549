/*
 * Fetches one ralsarel_tbl_cari_depo record by numeric id through fun_cari_depo_select and maps
 * the first returned row into the response. The parameter is named by adding an underscore before
 * the reflected id property name. Success is reported only when a row comes back, so a missing
 * record gives a blank instance with IsTransactionSuccess false. Exceptions are logged and also
 * reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    public class WarehouseCurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        private const String IdentifyColumnField = "id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;

            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            // The flag starts as false, so every path that does not reach the mapped row ends as
            // failure without another assignment.
            response.IsTransactionSuccess = false;

            ralsarel_tbl_cari_depo item = new ralsarel_tbl_cari_depo();


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            String identifyValue = String.Empty;
            try
            {



                PropertyInfo identifyPropertyInfo = item.GetType().
                    GetProperty(IdentifyColumnField);

                identifyValue = request.id.ToString();

                ParameterBag parameterbag = new ParameterBag();
                // For request.id 5 this adds "_id" = "5", with the id sent as text.
                parameterbag.AddNewParameter("_" + identifyPropertyInfo.Name,
                    identifyValue);

                var ret = commandExecuter.ExecuteSpReader("fun_cari_depo_select", parameterbag);

                // The blank instance keeps SelectedByIdItem non-null even when no row is found.
                response.SelectedByIdItem = item;

                if (ret.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_depo>(ret.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }


            }
            catch (Exception ex)
            {
                // The call is null-conditional, so a missing logger does not throw from the catch
                // block.
                Logger?.Error("Depo id'ye göre getirme transaction işlemi sırasında hata oluştu:", ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
