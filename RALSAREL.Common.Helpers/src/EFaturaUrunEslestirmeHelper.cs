/*
 * Fills in missing product ids on invoice lines by matching their barcodes against extra-barcode
 * records in the database. Lines whose urun_id is 0 are gathered first. Each one's barcode has its
 * leading zeros stripped and is wrapped in % marks to build one list parameter. That list is sent
 * to the fun_ek_barkod_select_bylist function, and the rows it returns are mapped to
 * ralsarel_tbl_ek_barkod. Each returned row's urun_id is then written into unmatched lines whose
 * barcode equals the row's barcode either exactly or once leading zeros are dropped from both. The
 * passed bills are changed in place and nothing is returned.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Helpers
{
    public static class EFaturaUrunEslestirmeHelper
    {
        public static void FaturaUrunEslestir(List<BillItem> kumulatifBillList, int cariId)
        {
            // Only bills that have at least one line still at urun_id 0 take part in building the
            // query.
            var faturaKalemList = kumulatifBillList.Where(ex => ex.KalemListesi != null && ex.KalemListesi.Any(l => l.KalemBilgi.urun_id == 0)).ToList();

            List<string> urunbarkodList = new List<string>();
            List<string> urunEfaturaKoduList = new List<string>();
            foreach (var kump in faturaKalemList)
            {
                foreach (var item in kump.KalemListesi)
                {
                    if(item.KalemBilgi.urun_id == 0)
                    {
                        // A barcode made only of zeros trims to an empty string and is skipped, so
                        // it never becomes a bare "%%" pattern.
                        if (!string.IsNullOrWhiteSpace(item.UrunBarkod?.TrimStart('0')))
                        {
                            urunbarkodList.Add(string.Format("%{0}%", item.UrunBarkod.TrimStart('0')));
                        }
                        if (!string.IsNullOrWhiteSpace(item.KalemBilgi.urun_efatura_kodu))
                        {
                            urunEfaturaKoduList.Add(item.KalemBilgi.urun_efatura_kodu);
                        }
                    }
                }
            }

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            // The database is queried only when at least one usable barcode was collected.
            if (urunbarkodList.Count > 0)
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_barkod", urunbarkodList, false);
                var tblEkBarkod = commandExecuter.ExecuteSpReader("fun_ek_barkod_select_bylist", parameters);
                if (tblEkBarkod.HasValue)
                {
                    var ekBarkodlar = MappingHelper.MapMultipleObject<ralsarel_tbl_ek_barkod>(tblEkBarkod.FirstTable);
                    foreach (var eslesmisUrun in ekBarkodlar)
                    {
                        // The row's barcode is compared again in code, exactly or with leading
                        // zeros trimmed on both sides, so a row that the pattern search matched
                        // loosely only updates lines whose barcode really corresponds to it.
                        var sifiriOlmayanUrunKalemListesi = kumulatifBillList.Where(ex => ex.KalemListesi != null && ex.KalemListesi.Any(
                            l => l.UrunBarkod != null && eslesmisUrun.urun_barkod != null && (l.UrunBarkod == eslesmisUrun.urun_barkod || eslesmisUrun.urun_barkod.TrimStart('0').Equals(l.UrunBarkod.TrimStart('0')))
                            )).ToList();

                        if (sifiriOlmayanUrunKalemListesi != null)
                        {
                            foreach (var item in sifiriOlmayanUrunKalemListesi)
                            {
                                // Only the first still-unmatched line with that barcode is updated
                                // in each bill, so two such lines in one bill need two matching
                                // rows before both get an id.
                                var urunKalem = item.KalemListesi.Where(ex => ex.KalemBilgi.urun_id == 0 && ex.UrunBarkod != null && (ex.UrunBarkod == eslesmisUrun.urun_barkod || eslesmisUrun.urun_barkod.TrimStart('0').Equals(ex.UrunBarkod.TrimStart('0')))).FirstOrDefault();
                                if (urunKalem != null)
                                {
                                    // Only lines still at urun_id 0 are picked, so a line that
                                    // already had a nonzero urun_id is not overwritten.
                                    urunKalem.KalemBilgi.urun_id = eslesmisUrun.urun_id;
                                }
                            }
                        }
                    }
                }
            }

        }
    }
}
