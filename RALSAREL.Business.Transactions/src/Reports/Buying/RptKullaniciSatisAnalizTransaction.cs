/*
 * Builds a per-user sales report for a date range by calling four database functions in turn and
 * folding their first result tables into the response's lists. The prescription rows are summed
 * per user and also split into A, B and C groups by a normalized invoice type. The retail rows go
 * to GroupSellingData for per-user totals. The cash rows are split by sign and payment type, and
 * the manual and special prescription rows are split by kurum_id into private-insurance and manual
 * totals. The first, third and fourth calls share one parameter bag, while the retail call adds
 * product filters. Any exception marks the response unsuccessful, but the lists filled so far are
 * still returned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using RALSAREL.Common.Helpers;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptKullaniciSatisAnalizTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// If RequestMessage is not an RptKullaniciSatisAnalizRequest, request is null and the
        /// first parameter read throws inside the try, so the response comes back unsuccessful with
        /// empty lists.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as RptKullaniciSatisAnalizRequest;
            // Every list starts empty, so a section whose function returns no rows is sent as an
            // empty list rather than null.
            var result = new RptKullaniciSatisAnalizResponse()
            {
                MedulaList=new List<KullaniciMedulaBilgi> { },
                AGrupList = new List<KullaniciMedulaBilgi> { },
                BGrupList = new List<KullaniciMedulaBilgi> { },
                CGrupList = new List<KullaniciMedulaBilgi> { },
                ManuelSatisList = new List<KullaniciManuelOzelRecete> { },
                PerakendeSatisList = new List<KullaniciPerakendeBilgi> { },
                OzelSigortaList = new List<KullaniciManuelOzelRecete> { },
                TahsilatList = new List<KullaniciTahsilatBilgi> { }
            };

            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prm = new ParameterBag();
                prm.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                prm.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);
                // The whole user id list goes in as one parameter, so the database function does
                // the user filtering.
                prm.AddNewParameter("_kullanici_id", request.user_id_list);

                var r = executer.ExecuteSpReader("rpt_fun_kullanici_recete_rapor", prm);
                if (r.HasValue)
                {
                    var m = MappingHelper.MapMultipleObjectToArray<KullaniciMedulaBilgi>(r.FirstTable).ToList();
                    if (m != null && m.Count > 0)
                    {
                        // Only medulali rows are kept, so grouping on medulali and user_id amounts
                        // to one row per user. For example, a user with rows of recete_adet 3 and
                        // 2 becomes one row with recete_adet 5. The invoice type and
                        // fatura_id_list come from the group's first row, and fatura_id_list is
                        // replaced just below.
                        result.MedulaList = m.Where( p=> p.medulali).GroupBy(p =>  new { p.medulali, p.user_id })
                            .Select(g => new KullaniciMedulaBilgi
                            {
                                medulali = g.Key.medulali,
                                recete_adet = g.Sum(a => a.recete_adet),
                                recete_kat_pay_elden = g.Sum(a => a.recete_kat_pay_elden),
                                hasta_odeme_tutar = g.Sum(a => a.hasta_odeme_tutar),
                                medula_fatura_tipi = g.Select(a => a.medula_fatura_tipi).FirstOrDefault(),
                                muayene_kat_payi_elden = g.Sum(a => a.muayene_kat_payi_elden),
                                nakit_alinan=g.Sum(x=>x.nakit_alinan),
                                kredi_karti_alinan = g.Sum(x => x.kredi_karti_alinan),
                                user_id = g.Key.user_id,
                                kurum_odeme_tutar = g.Sum(x => x.kurum_odeme_tutar),
                                fatura_id_list=g.Select(x=>x.fatura_id_list).FirstOrDefault()
                            }).ToList();

                        // One buffer is cleared and refilled for each user, and ToArray gives each
                        // summary its own copy. For example, source rows with ids [10, 11] and
                        // [12] leave the summary holding [10, 11, 12].
                        List<int> uids = new List<int>();
                        foreach (var item in result.MedulaList)
                        {
                            uids.Clear();
                            foreach (var ids in m.Where(x=>x.user_id==item.user_id && x.medulali).Select(x => x.fatura_id_list).ToList())
                            {
                                uids.AddRange(ids.ToList());
                            }
                            item.fatura_id_list = uids.ToArray();
                        }

                        // The group lists hold the raw unsummed rows, one per source row, not
                        // per-user totals.
                        result.AGrupList = m.Where(ex => ex.medulali && CheckAGrup(ex.medula_fatura_tipi)).ToList();
                        result.BGrupList= m.Where(ex => ex.medulali && CheckBGrup(ex.medula_fatura_tipi)).ToList();
                        result.CGrupList = m.Where(ex => ex.medulali && CheckCGrup(ex.medula_fatura_tipi)).ToList();
                      
                    }
                }

                // The retail call needs the product list and ilac_yoksay in addition to the date
                // range and users, so it gets its own bag.
                ParameterBag prmPerakende = new ParameterBag();
                prmPerakende.AddNewParameter("_baslangic_tarihi", request.baslangic_tarihi);
                prmPerakende.AddNewParameter("_bitis_tarihi", request.bitis_tarihi);
                prmPerakende.AddNewParameter("_kullanici_id", request.user_id_list);
                prmPerakende.AddNewParameter("_urun_id_list", request.urun_id_list);
                prmPerakende.AddNewParameter("_ilac_yoksay", request.ilac_yoksay);

                r = executer.ExecuteSpReader("rpt_fun_kullanici_perakende_rapor", prmPerakende);
                if (r.HasValue)
                {
                    var m =MappingHelper.MapMultipleObject<KullaniciPerakendeBilgiDetay>(r.FirstTable);
                    if (m != null && m.Count > 0)
                    {
                        result.PerakendeSatisList = GroupSellingData(m);
                    }
                }

                // This call reuses prm, so it is filtered only by date range and users.
                r = executer.ExecuteSpReader("rpt_fun_kullanici_manuel_tahsilat_odeme_rapor", prm);
                if (r.HasValue)
                {
                    var m = MappingHelper.MapMultipleObjectToArray<KullaniciTahsilatDetayBilgi>(r.FirstTable).ToList();
                    if (m != null && m.Count > 0)
                    {
                        // A positive tutar counts as a collection and a negative one as a payment,
                        // while odeme_tipi 1 feeds the nakit fields and 2 the kredi_karti fields.
                        // Payment sums therefore stay negative. For example, rows of 100 with type
                        // 1 and -40 with type 2 give tahsilat_nakit_alinan 100 and
                        // odeme_kredi_karti_alinan -40. Rows with tutar 0 or any other odeme_tipi
                        // count in no field.
                        result.TahsilatList = m.GroupBy(p => p.user_id)
                            .Select(g => new KullaniciTahsilatBilgi
                            {
                                user_id = g.Key,
                                tahsilat_kredi_karti_alinan = g.Where(a => a.tutar > 0 && a.odeme_tipi == 2).Sum(a => a.tutar),
                                tahsilat_nakit_alinan = g.Where(a => a.tutar > 0 && a.odeme_tipi == 1).Sum(a => a.tutar),
                                odeme_kredi_karti_alinan = g.Where(a => a.tutar < 0 && a.odeme_tipi == 2).Sum(a => a.tutar),
                                odeme_nakit_alinan = g.Where(a => a.tutar < 0 && a.odeme_tipi == 1).Sum(a => a.tutar),
                            }).ToList();
                    }
                }

                r = executer.ExecuteSpReader("rpt_fun_kullanici_manuel_ozel_recete_rapor", prm);
                if (r.HasValue)
                {
                    var m = MappingHelper.MapMultipleObjectToArray<KullaniciMedulaBilgi>(r.FirstTable).ToList();
                    if (m != null && m.Count > 0)
                    {
                        // A kurum_id of 0 or -1 marks a row as manual, and every other kurum_id
                        // goes to the private-insurance totals. The fatura_id_list taken here is
                        // overwritten in the loop below.
                        result.OzelSigortaList = m.Where(ex=>{
                            if (ex.kurum_id == 0 || ex.kurum_id == -1) return false;

                            return true;
                        }).GroupBy(p => p.user_id)
                            .Select(g => new KullaniciManuelOzelRecete
                            {
                                user_id = g.Key,
                                recete_adet = g.Sum(x => x.recete_adet),
                                recete_kat_pay_elden = g.Sum(x => x.recete_kat_pay_elden),
                                hasta_odeme_tutar = g.Sum(x => x.hasta_odeme_tutar),
                                kredi_karti_alinan = g.Sum(x => x.kredi_karti_alinan),
                                nakit_alinan = g.Sum(x => x.nakit_alinan),
                                kurum_odeme_tutar = g.Sum(x => x.kurum_odeme_tutar),
                                muayene_kat_payi_elden = g.Sum(x => x.muayene_kat_payi_elden),
                                fatura_id_list = g.Select(x => x.fatura_id_list).LastOrDefault()
                            }).ToList();

                        // The ids are merged with the same kurum_id rule as the grouping, so each
                        // summary collects only its own private-insurance invoices.
                        List<int> uids = new List<int>();
                        foreach (var item in result.OzelSigortaList)
                        {
                            uids.Clear();
                            foreach (var ids in m.Where(ex =>
                            {
                                if (ex.user_id != item.user_id || ex.kurum_id == 0 || ex.kurum_id == -1) return false;
                                return true;
                            }).Select(x => x.fatura_id_list).ToList())
                            {
                                uids.AddRange(ids.ToList());
                            }
                            item.fatura_id_list = uids.ToArray();
                        }

                        // The filter is the exact complement of the one above, so each row of this
                        // result set feeds exactly one of the two lists.
                        result.ManuelSatisList = m.Where(ex =>
                        {
                            if (ex.kurum_id == 0 || ex.kurum_id == -1) return true;
                            return false;
                        }).GroupBy(p => p.user_id)
                            .Select(g => new KullaniciManuelOzelRecete
                            {
                                user_id = g.Key,
                                recete_adet = g.Sum(x => x.recete_adet),
                                recete_kat_pay_elden = g.Sum(x => x.recete_kat_pay_elden),
                                hasta_odeme_tutar = g.Sum(x => x.hasta_odeme_tutar),
                                kredi_karti_alinan = g.Sum(x => x.kredi_karti_alinan),
                                nakit_alinan = g.Sum(x => x.nakit_alinan),
                                kurum_odeme_tutar = g.Sum(x => x.kurum_odeme_tutar),
                                muayene_kat_payi_elden = g.Sum(x => x.muayene_kat_payi_elden),
                                fatura_id_list = g.Select(x => x.fatura_id_list).FirstOrDefault()
                            }).ToList();


                        // The buffer from the private-insurance loop is reused, which is why it is
                        // cleared before each user.
                        foreach (var item in result.ManuelSatisList)
                        {
                            uids.Clear();
                            foreach (var ids in m.Where(ex =>
                            {
                                if (ex.user_id != item.user_id || (ex.kurum_id != 0 && ex.kurum_id != -1)) return false;
                                return true;
                            }).Select(x => x.fatura_id_list).ToList())
                            {
                                uids.AddRange(ids.ToList());
                            }
                            item.fatura_id_list = uids.ToArray();
                        }

                    }
                }

                // Success is set only after all four calls have finished without an exception.
                result.IsTransactionSuccess = true;

            }
            catch (Exception e)
            {
                // The exception is dropped without being stored, so callers see only the failed
                // flag.
                result.IsTransactionSuccess = false;
            }
            return result;
        }

        /// <summary>
        /// Builds one summary per distinct kullanici_id, in order of first appearance, and rescans
        /// the full detail list for each figure. HareketDetay keeps that user's raw rows. KalemAdet
        /// and SatisAdet count distinct line-item and invoice ids, and the other figures are plain
        /// sums. For example, rows (invoice 7, item 70), (7, 71) and (8, 80) give KalemAdet 3 and
        /// SatisAdet 2.
        /// </summary>
        private List<KullaniciPerakendeBilgi> GroupSellingData(List<KullaniciPerakendeBilgiDetay> pDetay)
        {
            List<KullaniciPerakendeBilgi> pPerakendeSatisList = new List<KullaniciPerakendeBilgi>();
            foreach (var kullanici in pDetay.Select(ex => ex.kullanici_id).Distinct().ToList())
            {
                KullaniciPerakendeBilgi p = new KullaniciPerakendeBilgi();
                p.HareketDetay = pDetay.Where(ex => ex.kullanici_id == kullanici).ToList();
                p.KullaniciId = kullanici;
                p.KalemAdet = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.satis_fatura_kalem_id).Distinct().Count();

                p.SatisAdet = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.satis_fatura_id).Distinct().Count();
                p.ToplamNetKarlilik = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex=>ex.karlilik).Sum();
                p.ToplamNetMaliyet = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.urun_toplam_maliyet).Sum();
                p.ToplamNetSatis = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.satis_toplam_maliyet).Sum();
                p.VeresiyeHariciNetKarlilik = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.veresiye_harici_karlilik).Sum();
                p.UrunAdet = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.urun_adet).Sum();
                p.VeresiyeHariciBrutKarlilik = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.brut_veresiye_harici_karlilik).Sum();
                p.ToplamBrutKarlilik = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.brut_karlilik).Sum();
                p.ToplamBrutTutar = pDetay.Where(ex => ex.kullanici_id == kullanici).Select(ex => ex.brut_toplam_tutar).Sum();
                pPerakendeSatisList.Add(p);
            }
            return pPerakendeSatisList;
        }

        /// <summary>
        /// Spaces are removed and the text is uppercased before a prefix test, so "C Grubu 2"
        /// becomes "CGRUBU2" and matches. A null type never matches.
        /// </summary>
        private bool CheckCGrup(string p)
        {
            return p!=null ? p.Replace(" ", "").ToUpper().StartsWith("CGRUBU"):false;
        }

        /// <summary>
        /// Unlike the C check, this needs an exact match after normalizing, so "B Grubu" matches
        /// but "B Grubu 2" does not.
        /// </summary>
        private bool CheckBGrup(string p)
        {
            return p != null ? (p.Replace(" ", "").ToUpper() == "BGRUBU") : false;
        }
        /// <summary>
        /// This is an exact match after removing spaces and uppercasing, and null returns false.
        /// </summary>
        private bool CheckAGrup(string p)
        {
            return p != null ? p.Replace(" ", "").ToUpper() == "AGRUBU":false;
        }


    }
}
