/*
 * Builds a filtered patient report list through fun_hasta_raporlar_select_filtered. Patient,
 * group, customer group, two pairs of date ranges and a continuation flag go from the request into
 * a parameter bag. The first table is mapped to ralsarel_view_rpt_hasta_rapor_liste_for_report. On
 * success, result always holds a list, empty when nothing matched.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using System;
    using System.Linq;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.Current;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;
    using System.Collections.Generic;

    /// <summary>
    /// The patient raport select filtered transaction.
    /// </summary>
    public class PatientRaportSelectFilteredTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These constants are parameter names for the stored function and must match its argument
        /// names exactly.
        /// </summary>
        private const string HASTAID = "_hasta_id";
        private const string GRUPID = "_grup_id";
        private const string BASLANGICTARIHI = "_baslangic_tarihi";
        private const string BITISTARIHI = "_bitis_tarihi";
        private const string DEVAMGOSTER = "_devam_goster";
        private const string PASIFHASTALAR = "_pasif_hastalar_dahil_et";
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
            var req = RequestMessage as PatientReportSelectFilteredRequest;
            var res = new PatientReportSelectFilteredResponse();
            List<ralsarel_view_rpt_hasta_rapor_liste_for_report> mappedResult = new List<ralsarel_view_rpt_hasta_rapor_liste_for_report>();
            // The request must be a non-null PatientReportSelectFilteredRequest; a null req throws
            // inside the try and is reported as failure.
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var pBag = new ParameterBag();



                // Every filter is added even when it holds no value, so the function receives the
                // full argument set on each call.
                pBag.AddNewParameter(HASTAID, req.hasta_id);
                pBag.AddNewParameter(GRUPID, req.group_id);
                pBag.AddNewParameter("_rap_bas_baslangic_tarihi", req.rapbas_baslangic_tarihi);
                pBag.AddNewParameter("_rap_bas_bitis_tarihi", req.rapbas_bitis_tarihi);
                pBag.AddNewParameter(BASLANGICTARIHI, req.baslangic_tarihi);
                pBag.AddNewParameter(BITISTARIHI, req.bitis_tarihi);
                pBag.AddNewParameter(DEVAMGOSTER, req.devam_goster);
                pBag.AddNewParameter("_musteri_grup_id", req.musteri_group_id);


                var result = executer.ExecuteSpReader("fun_hasta_raporlar_select_filtered", pBag);

                if (result.HasValue)
                {
                    mappedResult = MappingHelper.MapMultipleObject<ralsarel_view_rpt_hasta_rapor_liste_for_report>(result.FirstTable);
                    // ToList gives the response its own list, separate from mappedResult.
                    res.result = mappedResult.ToList();

                }
                else
                {
                    // An empty list is set instead of null, so callers can iterate result without
                    // a null check after success.
                    res.result = new List<ralsarel_view_rpt_hasta_rapor_liste_for_report>();
                }
                res.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
