/*
 * Lists all images of one product by sending the request's urun_id as text in the _urun_id
 * parameter to fun_urun_resim_selectbyurunid. Rows of the first returned table are mapped to
 * ProductImageObject items and returned in patientImage.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage
{
    public class UrunResimSelectByUrunId : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ProductImageRequest request = RequestMessage as ProductImageRequest;
            ProductImageResponse response = new ProductImageResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            string inValue = string.Empty;
            try
            {

                // The id travels as a string; for example, urun_id 7 is sent as "7".
                inValue = request.urun_id.ToString();
                string IdentifyColumnField = "urun_id";
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_" + IdentifyColumnField, inValue);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_resim_selectbyurunid", parameters);

                // patientImage is filled only when the function returns rows.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.patientImage = MappingHelper.MapMultipleObjectToArray<ProductImageObject>(result.FirstTable);
                }

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }


    }
}
