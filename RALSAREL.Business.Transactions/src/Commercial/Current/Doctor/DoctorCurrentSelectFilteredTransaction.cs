/*
 * Searches doctor accounts by several optional criteria. Name, surname, phone, doctor type and
 * branch from the request are sent as arguments to fun_cari_doktor_selectfiltered. Every matching
 * row is mapped to ralsarel_tbl_cari_doktor and returned as a list in doktorList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    public class DoctorCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DoktorSelectFilteredRequest objectSelectByIdRequest = RequestMessage as DoktorSelectFilteredRequest;
            DoktorSelectFilteredResponse objectSelectByIdResponse = new DoktorSelectFilteredResponse();



            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // For a null request, or one of another type, the routine is called with an empty
                // parameter bag.
                if (objectSelectByIdRequest != null)
                {
                    // All five criteria are always added in this order, whatever their values; how
                    // blank values filter is decided by the routine.
                    parameterBag.AddNewParameter("_adi", objectSelectByIdRequest.adi, false);
                    parameterBag.AddNewParameter("_soyadi", objectSelectByIdRequest.soyadi, false);
                    parameterBag.AddNewParameter("_tel", objectSelectByIdRequest.tel, false);
                    parameterBag.AddNewParameter("_doktor_tipi", objectSelectByIdRequest.doktor_tipi, false);
                    parameterBag.AddNewParameter("_brans", objectSelectByIdRequest.brans, false);

                }

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_doktor_selectfiltered", parameterBag);
                if (resultBag.HasValue)
                {
                    // The mapper produces an array, and ToList converts it because doktorList
                    // takes a list.
                    objectSelectByIdResponse.doktorList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_doktor>(resultBag.FirstTable).ToList();
                }

                // Success does not depend on finding rows. With no matches, doktorList stays as
                // the response created it.
                objectSelectByIdResponse.IsTransactionSuccess = true;

            }
            catch
            {
                // Mapping or executer exceptions are reported only as false.
                objectSelectByIdResponse.IsTransactionSuccess = false;
            }

            return objectSelectByIdResponse;
        }
    }
}
