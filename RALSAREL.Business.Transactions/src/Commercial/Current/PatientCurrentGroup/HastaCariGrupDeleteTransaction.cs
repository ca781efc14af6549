/*
 * Deletes one patient current-account group row through the database function
 * fun_hasta_cari_grup_delete, passing a single key parameter. The key comes from the id property
 * of a supplied ralsarel_tbl_hasta_cari_grup object, read by reflection. When no object is sent,
 * it comes from the request's numeric id instead. Any exception inside the try block, including a
 * failed cast or a missing key, is caught and reported only as IsTransactionSuccess = false.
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
using System.Reflection;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Common;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup
{
    public class HastaCariGrupDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Property name looked up by reflection. It also forms the parameter name, so "id" becomes
        /// "_id".
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.hasta_cari_grubu; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.hasta_cari_grubu_sil; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest RequestObject = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse ResponseObject = new ObjectDeleteResponse();

            ralsarel_tbl_hasta_cari_grup DataBaseObject;
            string IdentifyValue = string.Empty;
            PropertyInfo IdentifyColumnProperty = null;

            // This runs outside the try block, so a failure here reaches the caller instead of
            // becoming a false result.
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                if (RequestObject.DeleteItem != null)//gönderilen obje var ise
                {
                    DataBaseObject = RequestObject.DeleteItem as ralsarel_tbl_hasta_cari_grup;

                    IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);

                    // If the object's id is null, IdentifyValue stays an empty string, and that
                    // empty value is still sent to the delete function.
                    if (IdentifyColumnProperty.GetValue(DataBaseObject, null) != null)
                    {
                        IdentifyValue = IdentifyColumnProperty.GetValue(DataBaseObject, null).ToString();
                    }
                }
                else if (RequestObject.id != 0)//kimlik değeri var ise
                {
                    DataBaseObject = new ralsarel_tbl_hasta_cari_grup();

                    IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);
                    IdentifyValue = RequestObject.id.ToString();
                }
                else
                {
                    // Neither an object nor a non-zero id was sent, so IdentifyColumnProperty
                    // stays null. Reading its Name below then throws, the catch runs, and the
                    // result remains false.
                    ResponseObject.IsTransactionSuccess = false;
                 
                }


                ParameterBag DeleteParameter = new ParameterBag();
                // For example, a request with id 42 produces one parameter named "_id" with the
                // value "42".
                DeleteParameter.AddNewParameter("_" + IdentifyColumnProperty.Name, IdentifyValue, false);

                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_cari_grup_delete", DeleteParameter);
                // Success is set as soon as the call returns, whatever the ResultBag holds.
                ResponseObject.IsTransactionSuccess = true;
            }
            catch (Exception Ex)
            {
                ResponseObject.IsTransactionSuccess = false;
            }
            return ResponseObject;
        }
    }
}
