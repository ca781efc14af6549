/*
 * Two transactions list account movements for the request's CariId: each calls a database
 * function, fun_cari_dokum_ozet_select or fun_cari_dokum_select, and maps the first table into
 * ralsarel_tmp_cari_dokum rows. When OncekiBakiyeIsle is set, those rows and the start date go to
 * CariHelper.CariBakiyeIsle, and the returned list is filtered in memory by due date and
 * CariHareketTipi. The second class also sends the due date bounds to the database and applies the
 * due date end bound to every row, while the first applies both bounds only to rows due after a
 * fixed cutoff. Both report failure only through IsTransactionSuccess.
 */
using System;
using System.Linq;

using RALSAREL.Business.Transactions;
using RALSAREL.Common.Objects;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;

using RALSAREL.Common.BusinessMessages.Raporlar;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Variant whose database call gets only the account id and the transaction date range; due
    /// date bounds are applied only in memory, and only when OncekiBakiyeIsle is set.
    /// </summary>
    public class CariDokumOzetSelectByCariIdTransaction: BaseBusinessTransaction
    {
        private const string CS_SELECT_PARAMETER = "_cari_id";
        private const string CS_START_DATE = "_start_date";
        private const string CS_END_DATE = "_end_date";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var CurrentRequest = RequestMessage as CariHareketSelectRequest;

            var response = new ObjectSelectByCurrentIdResponse();

            ResultBag CurrentResult;
            ICommandExecuter CurrentExecuter;
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var baslangic = DateTime.Now;
                ParameterBag CurrentParameters = new ParameterBag();
                CurrentParameters.AddNewParameter(CS_SELECT_PARAMETER, CurrentRequest.CariId);
                CurrentParameters.AddNewParameter(CS_START_DATE, CurrentRequest.IslemTarihiBaslangic);
                CurrentParameters.AddNewParameter(CS_END_DATE, CurrentRequest.IslemTarihiBitis);

                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_dokum_ozet_select", CurrentParameters);
                if (CurrentResult.HasValue)
                {
                    response.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_cari_dokum>(CurrentResult.FirstTable);
                }

                // The array cast relies on the mapping above having produced a
                // ralsarel_tmp_cari_dokum array; the step is skipped when no rows came back.
                if (CurrentRequest.OncekiBakiyeIsle && response.SelectedByCurrentIdItems != null)
                {
                    // CariBakiyeIsle receives the rows, the account id and the transaction start
                    // date, and the filter below works on the list it returns rather than on the
                    // raw rows.
                    var liste = CariHelper.CariBakiyeIsle(((ralsarel_tmp_cari_dokum[])response.SelectedByCurrentIdItems).ToList(),CurrentRequest.CariId,
                    CurrentRequest.IslemTarihiBaslangic);

                    if (liste != null && liste.Any())
                    {
                        liste = liste.Where(x =>
                        {
                            // Due date bounds are checked only for rows whose vade_tarihi is after
                            // the fixed cutoff, so a row with an earlier or default due date
                            // passes them; a DateTime.MinValue due date is never dropped by date.
                            if (x.vade_tarihi > (new DateTime(1980, 1, 1)))
                            {
                                // A row is dropped when its due date falls before a given start
                                // bound or after a given end bound.
                                if (CurrentRequest.VadeTarihiBaslangic != null &&
                                    x.vade_tarihi < ((DateTime)CurrentRequest.VadeTarihiBaslangic)) return false;
                                if (CurrentRequest.VadeTarihiBitis != null &&
                                    x.vade_tarihi > ((DateTime)CurrentRequest.VadeTarihiBitis)) return false;
                            }

                            // A CariHareketTipi of 0 keeps every movement type; any other value
                            // keeps only rows whose islem_tipi equals it, so 2 keeps only
                            // islem_tipi 2 rows.
                            return CurrentRequest.CariHareketTipi == 0 || CurrentRequest.CariHareketTipi == x.islem_tipi;
                        }).ToList();
                    }

                    // The filtered list replaces the mapped rows; when CariBakiyeIsle returns an
                    // empty list, the response gets an empty array.
                    response.SelectedByCurrentIdItems = liste.ToArray();
                }

                var diff = DateTime.Now.Subtract(baslangic).TotalMilliseconds;
                // Success is set even when no rows came back.
                response.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {

                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }



    /// <summary>
    /// Variant that also passes VadeTarihiBaslangic and VadeTarihiBitis to fun_cari_dokum_select as
    /// _vade_start_date and _vade_end_date.
    /// </summary>
    public class CariDokumSelectByCurrentIdTransaction : BaseBusinessTransaction
    {
        private const string CS_SELECT_PARAMETER = "_cari_id";
        private const string CS_START_DATE = "_start_date";
        private const string CS_END_DATE = "_end_date";
        private const string CS_VADE_START_DATE = "_vade_start_date";
        private const string CS_VADE_END_DATE = "_vade_end_date";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var CurrentRequest = RequestMessage as CariHareketSelectRequest;

            var response = new ObjectSelectByCurrentIdResponse();

            ResultBag CurrentResult;
            ICommandExecuter CurrentExecuter;
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var baslangic = DateTime.Now;
                ParameterBag CurrentParameters = new ParameterBag();
                CurrentParameters.AddNewParameter(CS_SELECT_PARAMETER, CurrentRequest.CariId);
                CurrentParameters.AddNewParameter(CS_START_DATE, CurrentRequest.IslemTarihiBaslangic);
                CurrentParameters.AddNewParameter(CS_END_DATE, CurrentRequest.IslemTarihiBitis);
                CurrentParameters.AddNewParameter(CS_VADE_START_DATE, CurrentRequest.VadeTarihiBaslangic);
                CurrentParameters.AddNewParameter(CS_VADE_END_DATE, CurrentRequest.VadeTarihiBitis);

                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_dokum_select", CurrentParameters);
                if (CurrentResult.HasValue)
                {
                    response.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_cari_dokum>(CurrentResult.FirstTable);
                }

                if (CurrentRequest.OncekiBakiyeIsle && response.SelectedByCurrentIdItems != null)
                {
                    var liste = CariHelper.CariBakiyeIsle(((ralsarel_tmp_cari_dokum[])response.SelectedByCurrentIdItems).ToList(), CurrentRequest.CariId,
                        CurrentRequest.IslemTarihiBaslangic);

                    if (liste != null && liste.Any())
                    {
                        liste = liste.Where(x =>
                        {
                            // Here only the start bound is limited to rows due after the cutoff;
                            // the end bound below is applied to every row.
                            if (x.vade_tarihi > (new DateTime(1980, 1, 1)))
                            {
                                if (CurrentRequest.VadeTarihiBaslangic != null &&
                                    x.vade_tarihi < ((DateTime) CurrentRequest.VadeTarihiBaslangic)) return false;
                            }

                            // Example: with VadeTarihiBitis set, a row with a default vade_tarihi
                            // is still checked here and kept because it is earlier than the bound,
                            // while a row due after the bound is dropped.
                            if (CurrentRequest.VadeTarihiBitis != null &&
                                x.vade_tarihi > ((DateTime) CurrentRequest.VadeTarihiBitis)) return false;

                            return CurrentRequest.CariHareketTipi == 0 || CurrentRequest.CariHareketTipi == x.islem_tipi;
                        }).ToList();


                    }


                    // As in the other class, the filtered list becomes the response items.
                    response.SelectedByCurrentIdItems = liste.ToArray();
                }

                var diff = DateTime.Now.Subtract(baslangic).TotalMilliseconds;
                response.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {

                // Exceptions, including any from CariBakiyeIsle, are swallowed and reported only
                // by the false flag.
                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
