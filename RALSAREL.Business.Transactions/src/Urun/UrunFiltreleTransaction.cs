/*
 * Builds a filtered product list in steps. First it turns the request's filter fields into
 * arguments, and if any filter is active it gets a matching product id list from
 * MustahzarHelper.UrunFiltrele. It can then load the ids of products that have had movements and
 * the FMG rows for the requested codes. These intermediate lists are kept in instance fields and
 * passed to UrunlerSelector.UrunlerFiltreSql. That builds the final SQL, which is run to produce
 * the product list. Errors in any database step are logged and re-thrown instead of being turned
 * into a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using static RALSAREL.Common.Objects.BusinessMessages.Mustahzar.UrunFiltreObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Urun
{
    public class UrunFiltreleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These instance fields carry the intermediate results from the pre-query steps into the
        /// final SQL builder. _hareketliUrunler is only appended to within ExecuteTransaction.
        /// </summary>
        List<int> _hareketliUrunler = new List<int>();
        List<int> _filtreUrunIdList = new List<int>();
        List<ralsarel_tbl_mustahzar_fmg> _fmgList = new List<ralsarel_tbl_mustahzar_fmg>();
        ICommandExecuter _iExecuter;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            UrunFiltreRequest request = requestMessage as UrunFiltreRequest;
            bool areFiltersSet = false;
            int urunTuruInt = 0;
            string ATCKodu = string.Empty;
            string rafYeri = string.Empty;
            List<int> kullaniciGrupList = new List<int>();
            List<int> keywordList = new List<int>();
            int urunFirma = 0;

            // A null request or FilterResult throws on this first read, and nothing catches it in
            // this method.
            var urunTuru = request.FilterResult.UrunTuru;
            // The product type is reduced to three cases. Zero or below means no filter and 0;
            // exactly 1 maps to 1; any other positive value maps to 2. For example, UrunTuru 3
            // gives urunTuruInt 2.
            if (request.FilterResult.UrunTuru > 0)
            {
                areFiltersSet = true;
                if (request.FilterResult.UrunTuru == 1)
                {
                    urunTuruInt = 1;
                }
                else
                {
                    urunTuruInt = 2;
                }
            }

            if (!string.IsNullOrEmpty(request.FilterResult.BeseriIlacATCKodu))
            {
                areFiltersSet = true;
                ATCKodu = request.FilterResult.BeseriIlacATCKodu;
            }

            if (!string.IsNullOrEmpty(request.FilterResult.RafYeri))
            {
                areFiltersSet = true;
                rafYeri = request.FilterResult.RafYeri;
            }

            var firma = request.FilterResult.FirmaId;
            if (request.FilterResult.FirmaId > 0)
            {
                areFiltersSet = true;
                urunFirma = request.FilterResult.FirmaId;
            }

            if (request.FilterResult.KullaniciGrupList != null && request.FilterResult.KullaniciGrupList.Count > 0)
            {
                // A list holding only -1 means all groups and does not set a filter. For example,
                // [-1] is ignored, but [-1, 5] is passed through as a filter.
                if (!(request.FilterResult.KullaniciGrupList.Count == 1 && request.FilterResult.KullaniciGrupList[0] == -1))
                {
                    areFiltersSet = true;
                    kullaniciGrupList = request.FilterResult.KullaniciGrupList;
                }
            }

            if (request.FilterResult.KeywordList != null && request.FilterResult.KeywordList.Count > 0)
            {
                areFiltersSet = true;
                keywordList = request.FilterResult.KeywordList;
            }

            // MustahzarHelper.UrunFiltrele is called only when at least one filter was set.
            // Otherwise _filtreUrunIdList keeps its field value, and areFiltersSet is passed on so
            // the SQL builder can tell the two cases apart.
            if (areFiltersSet)
            {
                _filtreUrunIdList = MustahzarHelper.UrunFiltrele(urunTuruInt,ATCKodu,rafYeri,urunFirma,kullaniciGrupList,keywordList);
            }

            // The moved-products step runs only when the nullable flag is true. Both null and
            // false skip it.
            if (request.FilterResult.HareketGormusUrunler != null)
            {
                if (request.FilterResult.HareketGormusUrunler.Value == true)
                {
                    ICommandExecuter hrktIExecuter = Data.DependencyController.Build.GetCommandExecuter();
                    try
                    {
                        ParameterBag hrktParameter = new ParameterBag();
                        var result2 = hrktIExecuter.ExecuteSpReader("rpt_fun_hareket_goren_urunler", hrktParameter);

                        if (result2.HasValue)
                        {
                            foreach (var item in result2.FirstTable.Rows)
                            {
                                int urunId = 0;
                                // If a value cannot be parsed, TryParse leaves urunId at 0, and
                                // that 0 is still added to the list.
                                int.TryParse(((System.Data.DataRow)item).ItemArray[0].ToString(), out urunId);
                                _hareketliUrunler.Add(urunId);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemHelpers.SaveExceptionLog(ex);
                        // The exception is logged and then re-thrown, so the caller gets it
                        // instead of a failed response.
                        throw;
                    }
                    
                }
            }
            if (!string.IsNullOrEmpty(request.FilterResult.BeseriIlacFMGKodu))
            {
                ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
                try
                {
                    ParameterBag parameters = new ParameterBag();
                    // The FMG code string goes to the stored function as a single list parameter.
                    parameters.AddNewParameter("_fmg_duzey_list", request.FilterResult.BeseriIlacFMGKodu, false);
                    var result = executer.ExecuteSpReader("fun_urun_olcu_list_with_fmg", parameters);
                    if (result.HasValue)
                    {
                        _fmgList = MappingHelper.MapMultipleObject<ralsarel_tbl_mustahzar_fmg>(result.FirstTable);
                    }
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveExceptionLog(ex);
                    throw;
                }
            }

            UrunFiltreResponse _response = new UrunFiltreResponse();

            // An executer already opened on the request is reused, so the final query runs on the
            // caller's connection. A new executer is created only when none is supplied.
            _iExecuter = requestMessage.OpenCommandExecuter ?? Data.DependencyController.Build.GetCommandExecuter();
            string filtreSqlScript = string.Empty;
            try
            {
                // When EnvanterdenSorgula is true, no query runs and the response is returned as
                // successful with UrunList unset.
                if (!request.FilterResult.EnvanterdenSorgula)
                {
                    filtreSqlScript = UrunlerSelector.UrunlerFiltreSql(request.FilterResult,_fmgList, _hareketliUrunler, _filtreUrunIdList,areFiltersSet);
                    var data = _iExecuter.ExecuteReaderCommand(filtreSqlScript, false);
                    if (data.HasValue)
                    {
                        var UrunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(data.FirstTable);
                        _response.UrunList = UrunList.ToList();
                    }
                }
                _response.IsTransactionSuccess = true;
                return _response;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                // The flag is set on a response that is never returned, because the exception is
                // re-thrown straight after.
                _response.IsTransactionSuccess = false;
                throw;
            }
        }
    }
}
