/*
 * Holds three veresiye report transactions, each of which binds request values to a database
 * function through the shared command executer and maps its first result table.
 * VeresiyeRaporPopUpGetInfoTransaction reads summary items for one cari id, and
 * HastaVeresiyeOzetKalemlerSelectTransaction reads them for a date range.
 * VeresiyeSelectTransaction runs two functions with one parameter bag, filters the main rows by
 * user in memory and groups them into per-hasta totals. The first transaction rethrows its errors
 * after setting the flag, while the other two swallow them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    public class VeresiyeRaporPopUpGetInfoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var currentRequest = RequestMessage as VeresiyePopUpGetInfoRequest;
            var response = new VeresiyePopUpGetInfoResponse();
            var build = Build.GetCommandExecuter();

            try
            {
                //Veresiye Ödeme bilgisi
                var cariId = currentRequest.SatisFaturaNoList.FirstOrDefault();
                // The cari id is taken from the first entry of SatisFaturaNoList, and later
                // entries are ignored. An empty list gives the element type's default value.
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_cari_id", cariId);

                var executeResult = build.ExecuteSpReader("fun_hasta_veresiye_ozet_kalemler_select_all", paramBag);

                // When no value comes back, VeresiyeInfoList stays unassigned while success is
                // still set below.
                if (executeResult.HasValue)
                    response.VeresiyeInfoList = MappingHelper
                        .MapMultipleObjectToArray<ralsarel_view_hasta_veresiye_ozet_kalemler>(executeResult.FirstTable)
                        .ToList();

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
                // The exception is rethrown after the flag is set, so the caller gets the
                // exception and never sees this response. The other two transactions in this file
                // swallow theirs instead.
                throw;
            }

            return response;
        }
    }

    public class HastaVeresiyeOzetKalemlerSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var currentRequest = RequestMessage as VeresiyeRaporSelectFilteredRequest;
            var response = new ObjectSelectAllResponse();

            var build = Build.GetCommandExecuter();

            try
            {
                // An unset date becomes the empty date, which the function reads as an open end.
                var StartDate = ConvertHelper.DateMinDateFixer(currentRequest.StartDate);
                // EndDate also goes through DateMinDateFixer, not the DateMaxDateFixer that
                // VeresiyeSelectTransaction uses for its end dates.
                var EndDate = ConvertHelper.DateMinDateFixer(currentRequest.EndDate);
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_start_date", StartDate);
                paramBag.AddNewParameter("_end_date", EndDate);

                var executeResult = build.ExecuteSpReader("fun_rpt_veresiye_ozet_kalemler", paramBag);
                // The result is left as an array here, whereas the popup transaction converts the
                // same row type to a list.
                if (executeResult.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_hasta_veresiye_ozet_kalemler>(executeResult.FirstTable);

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Failure is signalled only by the flag; the exception is neither logged nor
                // rethrown.
                response.IsTransactionSuccess = false;
            }    
            return response;
        }
    }

    public class VeresiyeSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            //personelId = 0 => Tüm Personeller

            var CurrentRequest = RequestMessage as VeresiyeRaporSelectFilteredRequest;
            // The response carries VeresiyeList, DokumList and OzetList, and each one is set to a
            // non-null list on every path that reaches success.
            var response = new VeresiyeRaporSelectFilteredResponse();

            var build = Build.GetCommandExecuter();

            try
            {
                // Start dates use DateMinDateFixer and end dates use DateMaxDateFixer, for both
                // the sale range and the vade range.
                var StartDate = ConvertHelper.DateMinDateFixer(CurrentRequest.StartDate);
                var EndDate = ConvertHelper.DateMaxDateFixer(CurrentRequest.EndDate);
                var VadeStartDate = ConvertHelper.DateMinDateFixer(CurrentRequest.VadeStartDate);
                var VadeEndDate = ConvertHelper.DateMaxDateFixer(CurrentRequest.VadeEndDate);
                // This one bag feeds both function calls below, so fun_rpt_hasta_veresiye and
                // fun_rpt_hasta_veresiye_dokum receive the same eight parameters.
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_hasta_id", CurrentRequest.CariId);
                paramBag.AddNewParameter("_hasta_grup", CurrentRequest.GrupId);
                paramBag.AddNewParameter("_borc_max", CurrentRequest.BorcMax);
                paramBag.AddNewParameter("_borc_min", CurrentRequest.BorcMin);
                paramBag.AddNewParameter("_start_date", StartDate);
                paramBag.AddNewParameter("_end_date", EndDate);
                paramBag.AddNewParameter("_vade_start_date", VadeStartDate);
                paramBag.AddNewParameter("_vade_end_date", VadeEndDate);
                
                var executeResult = build.ExecuteSpReader("fun_rpt_hasta_veresiye", paramBag);
                if (executeResult.HasValue)
                {
                    var list = MappingHelper.MapMultipleObjectToArray<ralsarel_view_hasta_veresiye>(executeResult.FirstTable);
                    response.VeresiyeList = list.ToList();
                    // User filtering happens in memory after the read. UserId 0 keeps every row,
                    // and any other value keeps only rows whose user_id matches. With rows for
                    // users 3, 3 and 8 and UserId 3, two rows remain.
                    response.VeresiyeList = response.VeresiyeList.Where(x => CurrentRequest.UserId == 0 || x.user_id == CurrentRequest.UserId).ToList();
                }
                else
                {
                    response.VeresiyeList = new List<ralsarel_view_hasta_veresiye>();
                }

                // DokumList is not filtered by UserId and holds whatever the function returns for
                // the shared parameters.
                var resultDokuman = build.ExecuteSpReader("fun_rpt_hasta_veresiye_dokum", paramBag);
                if (resultDokuman.HasValue)
                {
                    var list = MappingHelper.MapMultipleObjectToArray<ralsarel_view_hasta_veresiye_urun_dokum>(resultDokuman.FirstTable);
                    response.DokumList = list.ToList();
                }
                else
                {
                    response.DokumList = new List<ralsarel_view_hasta_veresiye_urun_dokum>();
                }

                // Builds one summary per hasta_id from the already filtered VeresiyeList. The
                // tutar, kalan and odeme values are summed, while hasta_adi, satis_no and gsm come
                // from the group's first row. Two rows for hasta 12 with tutar 100 and 50, kalan
                // 30 and 50, and odeme 70 and 0 give Tutar 150, Kalan 80, Odeme 70 and the first
                // row's SatisNo.
                var ozet = response.VeresiyeList == null ? null : (from ex in response.VeresiyeList
                    group ex by new {ex.hasta_id} into t
                    select new HastaVeresyieOzetObject()
                    {
                        HastaID = t.Select(f => f.hasta_id).FirstOrDefault(),
                        HastaAdi = t.Select(f => f.hasta_adi).FirstOrDefault(),
                        Tutar = t.Sum(p=>p.tutar),
                        Kalan = t.Sum(p=>p.kalan),
                        Odeme = t.Sum(p=>p.odeme),
                        SatisNo = t.Select(f => f.satis_no).FirstOrDefault(),
                        Gsm = t.Select(f => f.gsm).FirstOrDefault(),
                    }).ToList();

                // A grouping with no rows still yields an empty list rather than null.
                if (ozet != null && ozet.Count() > 0)
                {
                    response.OzetList = ozet.ToList();
                }
                else
                {
                    response.OzetList = new List<HastaVeresyieOzetObject>();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // A failure in either read or in the grouping ends here, and any list set before
                // the error stays on the response.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
