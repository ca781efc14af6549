/*
 * Finds the campaigns that apply to the products on a set of sale line items and returns them as
 * Kampanya objects. The flow runs through a chain of stored-function queries. First, the distinct
 * product ids from the line items give campaign-product rows, and the group ids in those rows give
 * campaigns. Pool products are then fetched for those campaigns. Each campaign, in ascending
 * discount-rate order, is given its group's products, the matching request lines and its pool
 * products. If the request, a query or the product lookup yields nothing along this chain, the
 * response is returned early without campaigns.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.Kampanya;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaSelectByUrunTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request carries the sale line items; the response is filled with campaigns only
            // on the full path below.
            RALSAREL.Common.BusinessMessages.Kampanya.KampanyaSelectByUrunRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.Kampanya.KampanyaSelectByUrunRequest;
            RALSAREL.Common.BusinessMessages.Kampanya.KampanyaSelectByUrunResponse resp = new RALSAREL.Common.BusinessMessages.Kampanya.KampanyaSelectByUrunResponse();
            var kalemler = request.Kalemler;

            // One executer, created with the transaction flag on, serves every query in this call,
            // including the per-campaign group query inside the loop.
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // A null Kalemler list ends with IsTransactionSuccess false, whereas an empty list
                // or an empty query result further down returns the response without setting it.
                if (kalemler != null)
                {

                    // Select never yields null, so only an empty Kalemler list makes the early
                    // return fire; a line item whose SatisKalemBilgi is null throws here and lands
                    // in the catch.
                    var idList = request.Kalemler.Select(ex => ex.SatisKalemBilgi.urun_id);
                    if (idList == null || idList.Count() == 0)
                        return resp;

                    var param = new ParameterBag();
                    // Duplicates are removed before sending: lines for products 5, 5 and 9 send
                    // the list [5, 9].
                    param.AddNewParameter("_id_list", idList.Distinct().ToList(), false);

                    var rb = executer.ExecuteSpReader("fun_kampanya_urunler_get_by_urun_id_list", param);
                    if (!rb.HasValue)
                        return resp;

                    List<ralsarel_tbl_kampanya_urunleri> kampanyaUruns = MappingHelper.MapMultipleObject<ralsarel_tbl_kampanya_urunleri>(rb.FirstTable);

                    // Campaigns are linked to products through product groups; for example, rows
                    // (product 5, group 12), (product 9, group 12) and (product 9, group 14) give
                    // the group list [12, 14].
                    List<int> idList2 = kampanyaUruns.Select(ex => ex.kampanya_urun_grup_id).Distinct().ToList();
                    var param2 = new ParameterBag();
                    param2.AddNewParameter("_id_list", idList2, false);

                    var kampanyaResult = executer.ExecuteSpReader("fun_kampanya_get_by_kampanya_grup", param2);

                    if (!kampanyaResult.HasValue)
                        return resp;

                    List<ralsarel_tbl_kampanya> kampanyaLists = MappingHelper.MapMultipleObject<ralsarel_tbl_kampanya>(kampanyaResult.FirstTable);

                    var havuzParam = new ParameterBag();
                    // Pool products are fetched for all found campaigns at once and split per
                    // campaign inside the loop by kampanya_id.
                    havuzParam.AddNewParameter("_id_list", kampanyaLists.Select(x => x.id).ToList(), false);

                    var havuzResult = executer.ExecuteSpReader("fun_kampanya_havuz_get_by_kampanya", havuzParam);
                    // A missing pool result is not fatal: the list stays empty, so no campaign
                    // gets pool rows and only type-3 campaigns fall back to the group query.
                    List<ralsarel_tbl_kampanya_havuz_urun> kampanyaHavuzLists = new List<ralsarel_tbl_kampanya_havuz_urun>();
                    if (havuzResult.HasValue)
                        kampanyaHavuzLists = MappingHelper.MapMultipleObject<ralsarel_tbl_kampanya_havuz_urun>(havuzResult.FirstTable);

                    List<RALSAREL.Common.Objects.Kampanya.Kampanya> kampList = new List<RALSAREL.Common.Objects.Kampanya.Kampanya>();
                    // Sorting by iskonto_oran ascending fixes the order of Kampanyalar, so a 5%
                    // campaign comes before a 10% one.
                    kampanyaLists = kampanyaLists.OrderBy(ex => ex.iskonto_oran).ToList();

                    for (int i = 0; i < kampanyaLists.Count(); i++)
                    {
                        var c = kampanyaLists[i];

                        RALSAREL.Common.Objects.Kampanya.Kampanya n = new RALSAREL.Common.Objects.Kampanya.Kampanya();
                        n.adi = c.adi;
                        n.Tip = c.kampanya_tip;
                        n.asgari_adet = c.asgari_adet;
                        n.asgari_tutar = c.asgari_tutar;
                        n.baslangic_tarihi = c.baslangic_tarihi;
                        n.bitis_tarihi = c.bitis_tarihi;
                        n.bitis_tarihi_varmi = c.bitis_tarihi_varmi;
                        n.id = c.id;
                        n.iskonto_oran = c.iskonto_oran;
                        n.iskonto_tutar = c.iskonto_tutar;
                        n.toplam_adet = c.toplam_adet;
                        n.toplam_tutar = c.toplam_tutar;
                        n.urun_grup_id = c.urun_grup_id;
                        n.mevcut_adet = c.mevcut_adet;
                        n.mevcut_tutar = c.mevcut_tutar;
                        n.kampanya_notu = c.kampanya_notu;
                        n.kampanya_fiyatgor_notu = c.kampanya_fiyatgor_notu;
                        n.kampanya_urun_kaynak = c.kampanya_urun_kaynak;
                        // Tip and kampanya_tip carry the same stored value; the update transaction
                        // reads Tip when saving.
                        n.kampanya_tip = c.kampanya_tip;
                        n.puan_oran = c.puan_oran;
                        n.puan_tutar = c.puan_tutar;

                        // Only rows from the first query are searched, so the candidate products
                        // are limited to what that query returned for this campaign's group.
                        var myKampUrunleri = kampanyaUruns.Where(ex => ex.kampanya_urun_grup_id == c.urun_grup_id).ToList();
                        var muhtemelUrunler = myKampUrunleri.Select(ex => ex.urun_id).ToList();

                        var urunArr = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByIdListe(muhtemelUrunler).UrunListe;
                        // For example, if the candidates are [5, 9] and the request has lines for
                        // 5, 7 and 9, the lines for 5 and 9 become SatisFaturaKalemler.
                        var munUrunArr = request.Kalemler.Where(ex => muhtemelUrunler.Contains(ex.SatisKalemBilgi.urun_id)).ToList();

                        var kampanyaHavuzUrunleri = kampanyaHavuzLists.Where(ex => ex.kampanya_id == c.id).Select(ex => ex.kampanya_havuz_urun_id).ToList();
                        // Explicit pool rows take precedence. Only a type-3 campaign without any
                        // pool rows falls back to all products of its group, and other campaigns
                        // keep whatever HavuzUrunleri a new Kampanya starts with.
                        if (kampanyaHavuzUrunleri.Count > 0)
                        {
                            var urunArrHavuz = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByIdListe(kampanyaHavuzUrunleri).UrunListe;
                            n.HavuzUrunleri = new System.Collections.ObjectModel.ObservableCollection<ralsarel_view_mustahzar_static_data>(urunArrHavuz);
                        }

                        else if (c.kampanya_tip == 3)
                        {
                            var par = new ParameterBag();
                            par.AddNewParameter("_kampanya_urun_grup_id", c.urun_grup_id, false);
                            var grupUrunResult = executer.ExecuteSpReader("fun_kampanya_urun_select_by_kampanya_urun_grup_id", par);
                            if (grupUrunResult.HasValue)
                            {
                                var grupUrunleri = MappingHelper.MapMultipleObject<ralsarel_view_mustahzar_static_data>(grupUrunResult.FirstTable);
                                n.HavuzUrunleri = new System.Collections.ObjectModel.ObservableCollection<ralsarel_view_mustahzar_static_data>(grupUrunleri);
                            }
                        }
                        n.KampanyaUrunleri = new System.Collections.ObjectModel.ObservableCollection<ralsarel_view_mustahzar_static_data>(urunArr);
                        n.SatisFaturaKalemler = munUrunArr;
                        kampList.Add(n);
                    }

                    resp.Kampanyalar = kampList;
                    resp.IsTransactionSuccess = true;
                }

                else
                    resp.IsTransactionSuccess = false;
            }
            catch
            {
                // Any exception, whether from a query, the mapping or the product lookup, discards
                // the partly built list and reports failure; Kampanyalar is not set.
                resp.IsTransactionSuccess = false;
            }

            return resp;
        }
    }
}
