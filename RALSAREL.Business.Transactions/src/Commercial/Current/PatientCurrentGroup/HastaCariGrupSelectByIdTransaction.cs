/*
 * Reads one patient account group by id. The request id becomes a string and is sent as the single
 * "_id" parameter to the select-by-id database function, and the first returned row is mapped into
 * an entity. The response is pre-filled with a fresh empty entity, so a miss still returns a
 * non-null item. Any exception, including one from a null or wrongly typed request, ends in the
 * catch, which reports failure.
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
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup
{
    /// <summary>
    /// Reads one patient account group by id.
    /// </summary>
    public class HastaCariGrupSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Looked up by reflection on the entity. The parameter name is built from the found
        /// property's Name, so this string must match a real property of
        /// ralsarel_tbl_hasta_cari_grup.
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectByIdRequest RequestObject = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse ResponseObject = new ObjectSelectByIdResponse();
            ralsarel_tbl_hasta_cari_grup DataBaseObject = new ralsarel_tbl_hasta_cari_grup();
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string IdentifyValue = string.Empty;

            try
            {
                // If the entity has no property of this name, GetProperty returns null and the
                // parameter line below throws into the catch.
                PropertyInfo IdentifyColumnProperty = DataBaseObject.GetType().GetProperty(IdentifyColumnField);

                // RequestObject is null when the message is not an ObjectSelectByIdRequest, so
                // this dereference throws and the catch reports failure. An id of 0 is not
                // rejected and is sent as "0".
                IdentifyValue = RequestObject.id.ToString();


                ParameterBag IdentifyParameter = new ParameterBag();
                // The name is built as "_" plus the reflected property name, giving "_id".
                IdentifyParameter.AddNewParameter("_" + IdentifyColumnProperty.Name, IdentifyValue, false);


                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_cari_grup_selectbyid", IdentifyParameter);


                // A new empty object is returned when there is no match, with success left unset.
                ResponseObject.SelectedByIdItem = DataBaseObject;

                if (TransactionResult.HasValue)
                {
                    // Only the first row is mapped.
                    ResponseObject.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hasta_cari_grup>(TransactionResult.FirstTable.Rows[0]);
                    ResponseObject.IsTransactionSuccess = true;
                }
            }
            catch (Exception Ex)
            {
                ResponseObject.IsTransactionSuccess = false;
            }

            return ResponseObject;
        }
    }
}
