/*
 * Loads one stored filter by id through fun_filtre_select and returns its filtre_xml deserialized
 * as T in SelectedByIdItem. Exceptions are swallowed, so a failure shows only as
 * IsTransactionSuccess not being set true and SelectedByIdItem left unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    public class FiltreSelectByIdTransaction<T> : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest serviceRequest = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse serviceResponse = new ObjectSelectByIdResponse();
            ralsarel_tbl_filtre eKurumSelectByIdResponse = new ralsarel_tbl_filtre();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            String sysProcessId = string.Empty;
            try
            {
                // The parameter name is taken by reflection from the "id" property of
                // ralsarel_tbl_filtre, so the procedure receives it as "id".
                PropertyInfo _identifyColumn = eKurumSelectByIdResponse.GetType().GetProperty(IdentifyColumnField);
                // The id is sent in its string form. A null request throws here and lands in the
                // empty catch.
                sysProcessId = serviceRequest.id.ToString();
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter(_identifyColumn.Name, sysProcessId, false);
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_filtre_select", paramBag);
                if (resultBag.HasValue == true)
                {
                    // Only the first row is used. The row's id is not copied onto the result, so
                    // FiltreID is whatever the stored XML holds.
                    var eFilter = RALSAREL.Common.Helpers.Serializer.Deserialize<T>(MappingHelper.MapSingleObject<ralsarel_tbl_filtre>(resultBag.FirstTable.Rows[0]).filtre_xml);
                    serviceResponse.SelectedByIdItem = eFilter;
                    serviceResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
            }

            return serviceResponse;
        }
    }
}
