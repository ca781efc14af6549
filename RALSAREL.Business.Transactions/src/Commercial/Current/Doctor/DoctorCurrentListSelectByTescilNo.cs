/*
 * Lists every doctor record matching a registration number. The request's dipTescilNo goes as
 * "_dip_tescil_no" to fun_cari_doktor_list_selectbytescilno, and all returned rows are mapped to
 * ralsarel_tbl_cari_doktor in doktor_bilgi. When the request carries an open command executer, the
 * query runs on that executer instead of a new one.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    public class DoctorCurrentListSelectByTescilNo : BaseBusinessTransaction
    {
        /// <summary>
        /// This is the routine's argument name itself; it is not a property looked up by
        /// reflection.
        /// </summary>
        private const string IdentifyColumnField = "_dip_tescil_no";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DoctorByDipTescilNoRequest objectSelectByIdRequest = RequestMessage as DoctorByDipTescilNoRequest;
            DoctorByDipTescilNoListResponse objectSelectByIdResponse = new DoctorByDipTescilNoListResponse();

            // Reusing the request's OpenCommandExecuter lets this query share the caller's
            // executer. A new one is built only when none is supplied.
            ICommandExecuter commandExecuter = objectSelectByIdRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : objectSelectByIdRequest.OpenCommandExecuter;
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(IdentifyColumnField, objectSelectByIdRequest.dipTescilNo, false);
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_doktor_list_selectbytescilno", parameterBag);
                if (resultBag.HasValue)
                {
                    // All rows of the first table are mapped, using MapMultipleObject rather than
                    // the array variant used elsewhere.
                    objectSelectByIdResponse.doktor_bilgi = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_doktor>(resultBag.FirstTable);
                }
                // Success is reported even when no rows came back, which leaves doktor_bilgi as
                // the response created it.
                objectSelectByIdResponse.IsTransactionSuccess = true;
            }
            catch
            {
                objectSelectByIdResponse.IsTransactionSuccess = false;
            }
            return objectSelectByIdResponse;
        }
    }
}
