/*
 * Reads the pharmacy-related record for one pharmacy id through fun_cari_eczane_ilgili_select and
 * maps the first returned row into a ralsarel_tbl_cari_eczane_ilgili. The response is first given
 * an empty instance, so a call that returns no rows still carries an object. Exceptions are
 * swallowed without marking the response.
 */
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
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyRelatedSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This is used directly as the parameter name, so for id 7 the function receives
        /// "_eczane_id" with the value "7".
        /// </summary>
        private const string IdentifyColumnField = "_eczane_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectByIdRequest RequestObject = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse ResponseObject = new ObjectSelectByIdResponse();
            ralsarel_tbl_cari_eczane_ilgili DataBaseObject = new ralsarel_tbl_cari_eczane_ilgili();
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string IdentifyValue = string.Empty;

            try
            {
                PropertyInfo IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);

                IdentifyValue = RequestObject.id.ToString();


                ParameterBag IdentifyParameter = new ParameterBag();
                IdentifyParameter.AddNewParameter(IdentifyColumnField, IdentifyValue, false);


                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_cari_eczane_ilgili_select", IdentifyParameter);


                ResponseObject.SelectedByIdItem = (object)DataBaseObject;

                // Success is set only when a row is mapped. Without rows, the empty instance stays
                // in place and the flag is left as this method found it.
                if (TransactionResult.HasValue)
                {
                    ResponseObject.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_eczane_ilgili>(TransactionResult.FirstTable.Rows[0]);
                    ResponseObject.IsTransactionSuccess = true;
                }
            }
            catch
            { }

            // After any exception, the response returns with no success flag set here, and
            // SelectedByIdItem is filled only if the failure came after it was assigned.
            return ResponseObject;
        }
    }
}
