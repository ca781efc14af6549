/*
 * Deletes one patient follow-up record through fun_hasta_takip_delete. The id comes either from a
 * ralsarel_tbl_hasta_takip in DeleteItem or from the request's id field. The transaction reports
 * HS_PARAMETRE_AYARLARI as its function type and DELETE as its operation type.
 */
using System.Reflection;
using System.Data;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    public class HastaTakipDeleteTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// This property is looked up by reflection, and its name also becomes the parameter name
        /// "_id".
        /// </summary>
        const string IdentifyColumnField = "id";

        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.HS_PARAMETRE_AYARLARI;
            }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.DELETE;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ralsarel_tbl_hasta_takip deleteObject;

            string identifyParameter = string.Empty;

            PropertyInfo propertyInfo = null;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // When both are set, DeleteItem takes precedence over request.id.
                if (request.DeleteItem != null)
                {
                    deleteObject = request.DeleteItem as ralsarel_tbl_hasta_takip;
                    propertyInfo = deleteObject.GetType().GetProperty(IdentifyColumnField);

                    // A null id leaves identifyParameter as string.Empty, and that empty text is
                    // still sent to the function.
                    if (propertyInfo.GetValue(deleteObject, null) != null)
                    {
                        identifyParameter = propertyInfo.GetValue(deleteObject, null).ToString();
                    }
                }
                else if (request.id != 0)
                {
                    // Here the id comes from the request; the new object only serves to resolve
                    // the property name.
                    deleteObject = new ralsarel_tbl_hasta_takip();
                    propertyInfo = deleteObject.GetType().GetProperty(IdentifyColumnField);

                    identifyParameter = request.id.ToString();
                }
                else
                {
                    // With neither source, propertyInfo stays null, so building the parameter
                    // below throws and the catch reports failure.
                    response.IsTransactionSuccess = false;
                }

                ParameterBag parameterBag = new ParameterBag();
                // The parameter name is derived from the reflected property name, which gives
                // "_id".
                parameterBag.AddNewParameter("_" + propertyInfo.Name, identifyParameter, false);
                Executor.ExecuteSpReader("fun_hasta_takip_delete", parameterBag);
                // Success is set whenever the call returns; the function's result is not read.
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
