/*
 * Deletes one ralsarel_tbl_ek_barkod row by calling the fun_ek_barkod_delete database function
 * with a single "_id" parameter. The key comes from one of two places. If a DeleteItem is
 * supplied, its id property is read by reflection. If not, the request's plain id is used. With
 * neither, the method returns a failed response without touching the database. Any exception
 * raised inside the try block marks the response as failed instead of propagating.
 */
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Barcode
{
    public class EkBarkodDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Property name looked up by reflection on the row type. Once prefixed with an underscore
        /// it also becomes the stored-function parameter name, "_id". GetProperty matches it
        /// case-sensitively, so the row type must expose a property named exactly id.
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.StokIslemleri;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectDeleteRequest RequestMetod = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse Response = new ObjectDeleteResponse();
            DataBaseTypes.ralsarel_tbl_ek_barkod DeleteItem;
            string identifyValue = string.Empty;

            PropertyInfo IdentifyProperty = null;

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {



                if (RequestMetod.DeleteItem != null)
                {
                    // If DeleteItem is some other type, the as cast yields null and the GetType
                    // call below throws, which the catch turns into a failed response.
                    DeleteItem = RequestMetod.DeleteItem as DataBaseTypes.ralsarel_tbl_ek_barkod;

                    IdentifyProperty = DeleteItem.GetType().GetProperty(IdentifyColumnField);

                    // A null id value leaves identifyValue as string.Empty, and that empty string
                    // is still sent to the database.
                    if (IdentifyProperty.GetValue(DeleteItem, null) != null)
                    {
                        identifyValue = IdentifyProperty.GetValue(DeleteItem, null).ToString();
                    }
                }
                else if (RequestMetod.id != 0)
                {
                    // A blank row is built only so the same reflection lookup can supply the
                    // parameter name; its fields are never read. Example: a request with id 42 and
                    // no DeleteItem sends "_id" = "42". An id of 0 falls to the else branch, but
                    // negative ids are sent.
                    DeleteItem = new DataBaseTypes.ralsarel_tbl_ek_barkod();
                    IdentifyProperty = DeleteItem.GetType().GetProperty(IdentifyColumnField);
                    identifyValue = RequestMetod.id.ToString();
                }
                else
                {
                    Response.IsTransactionSuccess = false;
                    return Response;
                }

                Data.DBExecuter.DBHelpers.ParameterBag parametreler = new Data.DBExecuter.DBHelpers.ParameterBag();
                // In both branches the key is passed as a string, not as a number.
                parametreler.AddNewParameter("_" + IdentifyProperty.Name, identifyValue);
                Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_ek_barkod_delete", parametreler);


                // Success depends only on the call not throwing; the returned result bag is not
                // examined.
                Response.IsTransactionSuccess = true;

            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;

            
        }
    }
}
