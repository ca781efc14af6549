/*
 * Loads rows from the fun_hasta_bitmis_ilac_filtered stored procedure for the request's filters,
 * then post-processes them in memory. For raporlu rows whose verilebilecegi_tarih year is neither
 * 1980 nor 1, YazdirilabilecekTarih is set to 15 days earlier. The list is then narrowed by the
 * rapor value and by etkinMaddeIdList. Any exception caught inside the try is reported as
 * IsTransactionSuccess false, while a result without value still counts as success with an empty
 * list.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RALSAREL.Common.BusinessMessages.Current
{
    public class PatientProductSelectFilteredTransaction : BaseBusinessTransaction
    {
        #region Constants
        /// <summary>
        /// These are the parameter names sent to the stored procedure. _musteri_grup_id is passed
        /// as a literal further down.
        /// </summary>
        private const string HASTAID = "_hasta_id";
        private const string URUNID = "_urun_id";
        private const string BASLANGICTARIHI = "_baslangic_tarihi";
        private const string BITISTARIHI = "_bitis_tarihi";
        private const string PASIFHASTADAHIL = "_pasif_hastalar_dahil_et";
        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null. The first parameter read then throws inside
            // the try, and the response reports failure.
            var CurrentRequest = RequestMessage as PatientProductSelectFilteredRequest;
            var response = new PatientProductSelectFilteredResponse();
            // The list starts empty, so a result without value gives an empty result together with
            // success.
            var tableList = new List<ralsarel_view_dozaj_takip_for_report>();

            // The executer is created outside the try, so an exception here is not caught by the
            // handler below.
            var reader = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter(HASTAID, CurrentRequest.hasta_id);
                parameters.AddNewParameter(URUNID, CurrentRequest.urun_id);
                parameters.AddNewParameter(BASLANGICTARIHI, CurrentRequest.baslangic_tarihi);
                parameters.AddNewParameter(BITISTARIHI, CurrentRequest.bitis_tarihi);
                parameters.AddNewParameter(PASIFHASTADAHIL, CurrentRequest.pasif_hastalar_dahil_et);
                parameters.AddNewParameter("_musteri_grup_id", CurrentRequest.musteri_grup_id);

                var result = reader.ExecuteSpReader("fun_hasta_bitmis_ilac_filtered", parameters);
                if (result.HasValue)
                {
                    tableList = result.FirstTable.MapMultipleObject<ralsarel_view_dozaj_takip_for_report>();
                    if (tableList.Any())
                    {
                        foreach (var d in tableList)
                        {
                            // Rows whose date has year 1980, or year 1 as in default(DateTime),
                            // are left without YazdirilabilecekTarih.
                            if (d.verilebilecegi_tarih.Year != 1980)
                            {
                                if (d.verilebilecegi_tarih.Year != 1)
                                {
                                    if (d.raporlu == true)
                                    {
                                        // The date is adjusted before any filtering, so rows
                                        // removed below have been changed too.
                                        d.YazdirilabilecekTarih = d.verilebilecegi_tarih.AddDays(-15);
                                    }
                                }
                            }
                        }
                    }
                    // A value of -1 keeps every row, 1 keeps only raporlu rows, and any other
                    // value, such as 0, keeps only the rows that are not raporlu.
                    if (CurrentRequest.rapor != -1)
                    {
                        if (CurrentRequest.rapor == 1)
                        {
                            tableList = tableList.Where(kayit => kayit.raporlu).ToList();
                        }
                        else
                        {
                            tableList = tableList.Where(kayit => !kayit.raporlu).ToList();
                        }
                    }
                    // A null or empty id list applies no filter. Otherwise only rows whose ilac_id
                    // is in the list remain.
                    if (CurrentRequest.etkinMaddeIdList != null)
                    {
                        if (CurrentRequest.etkinMaddeIdList.Any())
                        {
                            tableList = tableList.Where(x => CurrentRequest.etkinMaddeIdList.Contains(x.ilac_id)).ToList();
                        }
                    }
                }
                response.result = tableList;
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // On failure, response.result is left unset.
                response.IsTransactionSuccess = false;
            }


            return response;
        }
    }
}
