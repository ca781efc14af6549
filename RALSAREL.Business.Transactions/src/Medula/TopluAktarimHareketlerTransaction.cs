/*
 * Sends a list of prescription numbers together with patient share values to
 * fun_medula_recete_degisim and returns the current account movement rows it produces as a list of
 * ralsarel_tbl_cari_hareket_v2. The numbers use the same medula_recete_no_list special type as the
 * old-drug check, and the share values go as an ordinary parameter. Failures are caught and shown
 * only through IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class TopluAktarimHareketlerTransaction : BaseBusinessTransaction
    {
        #region Properties

        private const string CS_PARAMETER_RECETE_NO = "_recete_no_list";
        private const string CS_HASTA_ODEME_NO = "_hasta_payi";
        #endregion


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            TopluAktarimHareketlerRequest request = RequestMessage as TopluAktarimHareketlerRequest;
            TopluAktarimHareketlerResponse response = new TopluAktarimHareketlerResponse();
            // Starts empty, so a successful call with no result returns an empty list rather than
            // null.
            List<ralsarel_tbl_cari_hareket_v2> HareketList = new List<ralsarel_tbl_cari_hareket_v2>();

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag _parameterBag = new ParameterBag();

                // The list is passed as it stands, unlike the old-drug check, which converts it to
                // an array first.
                _parameterBag.AddNewParameterSpecialType(CS_PARAMETER_RECETE_NO, request.ReceteNoList, Data.DBExecuter.DBHelpers.SpecialTypes.medula_recete_no_list);
                // The patient share list is bound under the name _hasta_payi.
                _parameterBag.AddNewParameter(CS_HASTA_ODEME_NO, request.HastaOdemeList, false);
               

                Data.DBExecuter.DBBases.ResultBag dboResponse = commandExecuter.ExecuteSpReader("fun_medula_recete_degisim", _parameterBag);

                if (dboResponse.HasValue)
                {
                    // The mapped array is turned into a list to match the response's HareketList.
                    HareketList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hareket_v2>(dboResponse.FirstTable).ToList();

                }

                response.HareketList = HareketList;

                response.IsTransactionSuccess = true;
            }

            catch
            {
                // An exception before HareketList is assigned leaves that property unset on the
                // failed response.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
