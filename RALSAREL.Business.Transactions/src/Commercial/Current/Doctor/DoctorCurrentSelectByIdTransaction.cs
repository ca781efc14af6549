/*
 * Fetches one doctor account by id. Reflection on the "id" property names the argument "_id", and
 * the request's id is sent as text to fun_cari_doktor_select. The first returned row is mapped to
 * ralsarel_tbl_cari_doktor in SelectedByIdItem; without a row, an empty doctor object is returned
 * instead.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    public class DoctorCurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest objectSelectByIdRequest = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse objectSelectByIdResponse = new ObjectSelectByIdResponse();

            // This object serves twice: as the source for the reflected property name and as the
            // fallback result when no row is found.
            ralsarel_tbl_cari_doktor doctorObject = new ralsarel_tbl_cari_doktor();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string keyValue = string.Empty;
            try
            {
                PropertyInfo propertyInfo = doctorObject.GetType().GetProperty(IdentifyColumnField);
                // The numeric id is sent as a string; an id of 7 sends "_id" = "7".
                keyValue = objectSelectByIdRequest.id.ToString();
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_" + propertyInfo.Name, keyValue, false);
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_doktor_select", parameterBag);
                // The fallback is assigned before checking the result, so SelectedByIdItem is
                // never left unset when the query itself succeeds.
                objectSelectByIdResponse.SelectedByIdItem = doctorObject;
                if (resultBag.HasValue)
                {
                    objectSelectByIdResponse.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_doktor>(resultBag.FirstTable.Rows[0]);
                    // Only a returned row sets success. An empty result gives back the blank
                    // object without this method setting the flag.
                    objectSelectByIdResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
            }
            return objectSelectByIdResponse;
        }
    }
}
