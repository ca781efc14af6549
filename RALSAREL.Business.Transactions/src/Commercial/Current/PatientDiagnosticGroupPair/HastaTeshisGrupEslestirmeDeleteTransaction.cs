/*
 * Deletes one patient diagnosis group pairing row through fun_hasta_teshis_grup_eslestirme_delete,
 * keyed by a single id parameter. The id is taken by reflection from a supplied
 * ralsarel_tbl_hasta_teshis_grup_eslestirme, or from the request's numeric id when no object is
 * present. Failures of any kind inside the try block, such as a request of another type, a wrong
 * object type or a missing key, are caught and reported only through IsTransactionSuccess = false.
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

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair
{
    public class HastaTeshisGrupEslestirmeDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Reflection key and parameter base name; the parameter sent is "_id".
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

            ralsarel_tbl_hasta_teshis_grup_eslestirme DataBaseObject;
            string IdentifyValue = string.Empty;
            PropertyInfo IdentifyColumnProperty = null;

            // Obtained before the try block, so an exception while building it goes straight to
            // the caller.
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                if (RequestObject.DeleteItem != null)//gönderilen obje var ise
                {
                    // A DeleteItem of another type casts to null, making GetType below throw into
                    // the catch.
                    DataBaseObject = RequestObject.DeleteItem as ralsarel_tbl_hasta_teshis_grup_eslestirme;

                    IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);

                    // When the object's id is null, the empty-string IdentifyValue is still sent
                    // to the database function.
                    if (IdentifyColumnProperty.GetValue(DataBaseObject, null) != null)
                    {
                        IdentifyValue = IdentifyColumnProperty.GetValue(DataBaseObject, null).ToString();
                    }
                }
                else if (RequestObject.id != 0)//kimlik değeri var ise
                {
                    DataBaseObject = new ralsarel_tbl_hasta_teshis_grup_eslestirme();

                    IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);
                    IdentifyValue = RequestObject.id.ToString();
                }
                else
                {
                    // With no object and a zero id, IdentifyColumnProperty remains null. Reading
                    // its Name below therefore throws, and the catch leaves the result false.
                    ResponseObject.IsTransactionSuccess = false;
                 
                }


                ParameterBag DeleteParameter = new ParameterBag();
                // For example, id 8 is sent as one parameter "_id" with the value "8".
                DeleteParameter.AddNewParameter("_" + IdentifyColumnProperty.Name, IdentifyValue, false);

                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_teshis_grup_eslestirme_delete", DeleteParameter);
                // Success only means the function call returned without an exception; the
                // ResultBag is not examined.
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
