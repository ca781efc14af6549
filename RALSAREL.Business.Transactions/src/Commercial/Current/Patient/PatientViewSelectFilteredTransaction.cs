/*
 * Returns a filtered patient list view through fun_cari_hasta_liste_view_filtered. The seven
 * filter values from the request's HastaListesiFiltre are passed as named parameters. The first
 * table is mapped to CariItemHastaView rows. Any exception, including a missing filter object, is
 * reported as a failed transaction.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using System.Linq;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.Current;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.BusinessMessages.Current;
    using RALSAREL.Common.Objects.Product;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient view select filtered transaction.
    /// </summary>
    public class PatientViewSelectFilteredTransaction : BaseBusinessTransaction
    {
        #region Overridden Members
        /// <summary>
        /// The execute transaction.
        /// </summary>
        /// <param name="requestMessage">
        /// The request message.
        /// </param>
        /// <returns>
        /// The <see cref="BaseBusinessResponse"/>.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A null request or a null HastaListesiFiltre throws inside the try and is reported as
            // failure rather than as an empty list.
            var req = requestMessage as HastaListeFilteredRequest;
            var res = new HastaListeFilteredResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var pBag = new ParameterBag();
                // Parameter names must match the stored function's argument names. Every filter is
                // sent even when unset, and the function decides how empty values filter.
                pBag.AddNewParameter("_teshis_grup_id", req.HastaListesiFiltre.TeshisGrupId);
                pBag.AddNewParameter("_cinsiyet", req.HastaListesiFiltre.Cinsiyet);
                pBag.AddNewParameter("_dogum_tarihi_baslangic", req.HastaListesiFiltre.DogumTarihiBaslangic);
                pBag.AddNewParameter("_dogum_tarihi_bitis", req.HastaListesiFiltre.DogumTarihiBitis);
                pBag.AddNewParameter("_kurum_id", req.HastaListesiFiltre.KurumId);
                pBag.AddNewParameter("_musteri_grup_id", req.HastaListesiFiltre.MusteriGrupId);
                pBag.AddNewParameter("_yanliz_raporlu_hastalar", req.HastaListesiFiltre.YanlizRaporluHastalar);


                var result = executer.ExecuteSpReader("fun_cari_hasta_liste_view_filtered", pBag);

                // When no rows come back, CariItemHastaView is not assigned but success is still
                // reported.
                if (result.HasValue)
                {
                    res.CariItemHastaView = MappingHelper.MapMultipleObject<CariItemHastaView>(result.FirstTable).ToList();
                }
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
