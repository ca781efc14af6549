/*
 * Collects seven filter values from the request's MdlFilter and passes them as named parameters to
 * the filtered check-select function on a new command executer. The first result table is then
 * mapped into a list of check view rows. The response carries that list and a success flag. Any
 * exception along the way, such as a null request, a null MdlFilter or a failed mapping, is caught
 * and reported as failure with the list left unset.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Lists prescription check rows filtered by transaction dates, prescription dates, patient,
    /// invoice type and ATC code.
    /// </summary>
    public class MedulaReceteKontrolSelectTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaKontrolReceteBilgiSelectRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaKontrolReceteBilgiSelectRequest;
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaKontrolReceteBilgiSelectResponse response = new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaKontrolReceteBilgiSelectResponse();
            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                // Every filter value is passed through unchanged, so the database function decides
                // how null or empty filters behave.
                parameterBag.AddNewParameter("_islem_start_date", request.MdlFilter.IslemStartDate, false);
                // The dates form two start/end ranges, one for the transaction date and one for
                // the prescription date, and each bound is sent as its own parameter.
                parameterBag.AddNewParameter("_islem_end_date", request.MdlFilter.IslemEndDate, false);
                parameterBag.AddNewParameter("_recete_start_date", request.MdlFilter.ReceteStartDate, false);
                parameterBag.AddNewParameter("_recete_end_date", request.MdlFilter.ReceteEndDate, false);
                parameterBag.AddNewParameter("_hasta_id", request.MdlFilter.HastaId, false);
                // MedulaFaturaTip is sent under the name _mdl_recete_tip, so the parameter name
                // does not match the property name.
                parameterBag.AddNewParameter("_mdl_recete_tip", request.MdlFilter.MedulaFaturaTip, false);
                parameterBag.AddNewParameter("_atc_kod", request.MdlFilter.AtcKodu, false);


                var result = db.ExecuteSpReader("fun_medula_recete_kontrol_select_all_filtered", parameterBag);
                // With no result set the list stays at its default and the call still reports
                // success.
                if (result.HasValue)
                {
                    // Unlike the array mapping used by the other select transactions, this uses
                    // MapMultipleObjectToCollection, and its result is materialized into a List.
                    response.MedulaKontrolReceteList = result.FirstTable.MapMultipleObjectToCollection<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_medula_kontrol>().ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
