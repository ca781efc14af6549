/*
 * Deletes one patient diagnosis group row through fun_hasta_teshis_grup_delete using a single key
 * parameter. The key is read by reflection from the id property of a supplied
 * ralsarel_tbl_hasta_teshis_grup. If no object is supplied, the request's numeric id is used.
 * Every exception thrown inside the try block ends as IsTransactionSuccess = false, with no
 * further detail in the response.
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
    public class HastaTeshisGrupDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the key property found by reflection; prefixed with an underscore, it becomes
        /// the parameter name "_id".
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.hasta_teshis_kodu_listesi; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.hasta_teshis_kodu_listesi_eslestirme; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest RequestObject = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse ResponseObject = new ObjectDeleteResponse();

            ralsarel_tbl_hasta_teshis_grup DataBaseObject;
            string IdentifyValue = string.Empty;
            PropertyInfo IdentifyColumnProperty = null;

            // Built before the try block, so an exception from this call is not caught here.
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                if (RequestObject.DeleteItem != null)//gönderilen obje var ise
                {
                    // If DeleteItem is some other type, this yields null, GetType below throws,
                    // and the catch reports failure.
                    DataBaseObject = RequestObject.DeleteItem as ralsarel_tbl_hasta_teshis_grup;

                    IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);

                    // A null id leaves IdentifyValue as an empty string, which is still passed on
                    // to the delete function.
                    if (IdentifyColumnProperty.GetValue(DataBaseObject, null) != null)
                    {
                        IdentifyValue = IdentifyColumnProperty.GetValue(DataBaseObject, null).ToString();
                    }
                }
                else if (RequestObject.id != 0)//kimlik değeri var ise
                {
                    DataBaseObject = new ralsarel_tbl_hasta_teshis_grup();

                    IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);
                    IdentifyValue = RequestObject.id.ToString();
                }
                else
                {
                    // Neither an object nor a non-zero id was given, so IdentifyColumnProperty is
                    // still null. Its Name access below throws, and the catch keeps the result
                    // false.
                    ResponseObject.IsTransactionSuccess = false;
                 
                }


                ParameterBag DeleteParameter = new ParameterBag();
                // For example, id 15 yields a single parameter "_id" with the string value "15".
                DeleteParameter.AddNewParameter("_" + IdentifyColumnProperty.Name, IdentifyValue, false);

                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_teshis_grup_delete", DeleteParameter);
                // Reaching this line without an exception is the only condition for success.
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
