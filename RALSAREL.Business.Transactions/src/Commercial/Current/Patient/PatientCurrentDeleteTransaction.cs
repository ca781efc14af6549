/*
 * Deletes one patient record through fun_cari_hasta_delete. The id comes either from the request's
 * DeleteItem, read by reflection from its id property, or from the request's id field. It is sent
 * as a string parameter named after the property with a leading underscore, which gives "_id".
 * Success means only that the call did not throw. The returned reader result is not inspected.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.CommonMessages;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;
    using RALSAREL.Common.Objects.Enums;

    /// <summary>
    /// The patient current delete transaction.
    /// </summary>
    public class PatientCurrentDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The identify column field.
        /// </summary>
        private const string IdentifyColumnField = "id";

        #region Overridden Members

        /// <summary>
        /// Transaction Fonksiyon türünü döndürür
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            // These two overrides declare the authentication function and operation type this
            // transaction falls under.
            get { return AuthenticationFunctionType.PatientInformation; }
        }

        /// <summary>
        /// Transaction işlem türünü döndürür
        /// </summary>
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.SilmeIslemi; }
        }

        /// <summary>
        /// The execute transaction.
        /// </summary>
        /// <param name="RequestMessage">
        /// The request message.
        /// </param>
        /// <returns>
        /// The <see cref="BaseBusinessResponse"/>.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // req must be a non-null ObjectDeleteRequest; a null req throws inside the try and is
            // reported as failure.
            var req = RequestMessage as ObjectDeleteRequest;
            var res = new ObjectDeleteResponse();
            ralsarel_tbl_cari_hasta dItem;
            string val = string.Empty;
            System.Reflection.PropertyInfo fieldInfo = null;
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // DeleteItem takes priority over req.id. When DeleteItem is set, req.id is ignored
                // even if it is non-zero.
                if (req.DeleteItem != null)
                {
                    dItem = req.DeleteItem as ralsarel_tbl_cari_hasta;
                    fieldInfo = (dItem.GetType()).GetProperty(IdentifyColumnField);
                    if (fieldInfo.GetValue(dItem, null) != null)
                    {
                        // If the item's id property is null, val stays the empty string and is
                        // still sent to the delete function.
                        val = fieldInfo.GetValue(dItem, null).ToString();
                    }
                }
                else
                {
                    if (req.id != 0)
                    {
                        dItem = new ralsarel_tbl_cari_hasta();
                        fieldInfo = (dItem.GetType()).GetProperty(IdentifyColumnField);
                        val = req.id.ToString();
                    }
                    else
                    {
                        // When neither DeleteItem nor a non-zero id is given, fieldInfo stays
                        // null. The parameter step below then throws, and the catch leaves the
                        // result as failure.
                        res.IsTransactionSuccess = false;
                    }
                }

                var pBag = new ParameterBag();
                // If DeleteItem is not a ralsarel_tbl_cari_hasta, dItem is null and the reflection
                // call throws, which also ends in failure.
                pBag.AddNewParameter("_" + fieldInfo.Name, val);

                // The result is discarded, so deleting an id that matches no row still reports
                // success.
                executer.ExecuteSpReader("fun_cari_hasta_delete", pBag);

                res.IsTransactionSuccess = true;
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }

        #endregion
    }
}
