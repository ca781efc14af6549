/*
 * Deletes one product image by calling fun_urun_resim_delete with a single _resim_id parameter.
 * When the request carries a DeleteItem, the id is read by reflection from its resim_id property;
 * otherwise it comes from request.id. The parameter name is built from the reflected property
 * name, so both paths send the same name. The delete's result set is not read; finishing without
 * an exception sets success.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage
{
    public class UrunResimDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the ProductImageObject property that names the database parameter and, for
        /// DeleteItem requests, also supplies its value.
        /// </summary>
        private const string IdentifyColumnField = "resim_id";

        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.Product;
            }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update;
            }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            string inValue = string.Empty;

            PropertyInfo identifyField = null;
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                // DeleteItem takes precedence over request.id when both are set.
                if (request.DeleteItem != null)
                {
                    // If DeleteItem is not a ProductImageObject, the cast yields null, GetValue
                    // throws, and the catch returns a failed response.
                    ProductImageObject _urunResimObject = request.DeleteItem as ProductImageObject;
                    identifyField = (typeof(ProductImageObject)).GetProperty(IdentifyColumnField);
                    // A null resim_id leaves inValue as an empty string, and that empty string is
                    // still sent.
                    if (identifyField.GetValue(_urunResimObject, null) != null)
                    {
                        inValue = identifyField.GetValue(_urunResimObject, null).ToString();
                    }

                }
                else if (request.id != 0)
                {
                    ProductImageObject _urunResimObject = new ProductImageObject();
                    identifyField = (typeof(ProductImageObject)).GetProperty(IdentifyColumnField);
                    // The id is sent as text; for example, id 42 becomes "42".
                    inValue = request.id.ToString();
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }


                ParameterBag parameters = new ParameterBag();
                // The resulting name is _resim_id on both paths.
                parameters.AddNewParameter("_" + identifyField.Name, inValue);
                executer.ExecuteSpReader("fun_urun_resim_delete", parameters);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }


    }
}
