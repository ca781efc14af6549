/*
 * Fetches one ralsarel_tbl_cari_eczane record by numeric id through fun_cari_eczane_select and
 * maps the first returned row into the response. The parameter name is the reflected id property
 * name with a leading underscore. Success is reported even when no row comes back, and then the
 * response carries a blank new instance. Exceptions are logged and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyCurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        private const String IdentifyColumnField = "id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;

            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

            ralsarel_tbl_cari_eczane item = new ralsarel_tbl_cari_eczane();


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            String identifyValue = String.Empty;
            try
            {



                PropertyInfo identifyPropertyInfo = item.GetType().
                    GetProperty(IdentifyColumnField);

                // The numeric id is sent as text, so request.id 42 becomes "_id" = "42".
                identifyValue = request.id.ToString();

                ParameterBag parameterbag = new ParameterBag();
                parameterbag.AddNewParameter("_" + identifyPropertyInfo.Name,
                    identifyValue);

                var ret = commandExecuter.ExecuteSpReader("fun_cari_eczane_select", parameterbag);

                // A blank instance is set first so the response holds a non-null item when the
                // function returns nothing.
                response.SelectedByIdItem = item;

                if (ret.HasValue)
                {
                    // Only the first row is mapped, and any further rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_eczane>(ret.FirstTable.Rows[0]);
                   
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Logger may be null, so the null-conditional call skips logging instead of
                // throwing inside the catch.
                Logger?.Error("Eczane id'ye göre getirme transaction işlemi sırasında hata oluştu:", ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
