/*
 * Runs raw SQL against the sales invoice tables, building the SQL from id lists and running it
 * through the command executer from Build. One method compares requested quantities against the
 * highest quantity already written per product on invoices whose medulali flag is true, and
 * returns warning text. The other loads prescription rows for a set of invoice ids. Both return an
 * empty result for a null or empty list without querying. Both only log database errors and return
 * what was built before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Common.Helpers.Satis
{
    /// <summary>
    /// Satış faturaları için yardımcı metotları içerir. 
    /// </summary>
    public class SatisFaturaHelper
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Ürün ıd si ve adet listesi gönderilir.return dönülen yayıcı mesajı göründekten sonra işlem yapılmalıdır .
        /// </summary>
        /// <param name="BarkodListesi"></param>
        /// <returns></returns>
        public static string SatisKalemIdListYazilanAdetGetir(List<MdlBarkodAdet> BarkodListesi)
        {
            // The text stays empty when no product trips the check below, so an empty string means
            // no warning.
            var yayiciMesaji = string.Empty;
            if (BarkodListesi == null || !BarkodListesi.Any())
            {
                return yayiciMesaji;
            }
            // Product ids are joined with commas into the SQL IN clause.
            var satisUrunIdList = string.Join(", ", BarkodListesi.Select(x => x.UrunId).ToArray());
            var commandText = string.Format("select max(kalem.yazilan_adet) as yazilan_adet ," +
                                            "kalem.urun_id from ralsarel_tbl_satis_fatura_kalem kalem" +
                                            " inner join ralsarel_tbl_satis_fatura as fatura on fatura.id = kalem.satis_fatura_id "+
                                            "where  fatura.medulali = true and kalem.urun_id in ({0}) GROUP BY kalem.urun_id;", satisUrunIdList);
            var commandExecuter = Build.GetCommandExecuter();
            try
            {
                var result = commandExecuter.ExecuteReaderCommand(commandText);
                if (result.HasValue)
                {
                    // Each row holds one urun_id together with its largest yazilan_adet, mapped
                    // onto the invoice line type.
                    var fatura_kalem_list = result.FirstTable.MapMultipleObject<ralsarel_tbl_satis_fatura_kalem>().ToList();
                    foreach (var item in fatura_kalem_list)
                    {
                        // A warning is appended when the stored maximum is below the requested
                        // Adet and also above 20. For example, a stored 25 against a requested 30
                        // adds a line, while a stored 15 or 35 does not. If UrunId repeats in the
                        // input, only the first entry's Adet is compared.
                        if (item.yazilan_adet < BarkodListesi.FirstOrDefault(x => x.UrunId == item.urun_id).Adet &&
                            item.yazilan_adet > 20)
                        {
                            yayiciMesaji += string.Format("urun_id ={0} olan ürün için  {1} adet yazılmıştır." +
                                                          "Bu ürün için girilen Max adet sayısı {2} adettir.", item.urun_id,
                                BarkodListesi.FirstOrDefault(x => x.UrunId == item.urun_id).Adet, item.yazilan_adet);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is only logged, so the caller receives the text gathered up to the
                // failure.
                log.Error("[SatisFaturaHelper] - SatisKalemIdListYazilanAdetGetir fonksiyonunda bir hata oluşturuldu.", e);
            }
            return yayiciMesaji;
        }
        
        /// <summary>
        /// gönderilen ıd listesinden satış faturalarının recetlerini getirir. 
        /// </summary>
        /// <param name="satisFaturaIdList"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_satis_recete> GetReceteWithSatisIdList(List<int> satisFaturaIdList)
        {
            var retlist = new List<ralsarel_tbl_satis_recete>();
            if (satisFaturaIdList == null || !satisFaturaIdList.Any())
            {
                return retlist;
            }
            // Invoice ids are joined with commas into the IN clause, and no ORDER BY is applied.
            var commandTest = $"select * from ralsarel_tbl_satis_recete where fatura_id in " +
                              $"({string.Join(",", satisFaturaIdList.ToArray())}); ";
            var commandExecuter = Build.GetCommandExecuter();
            try
            {
                var dbResult = commandExecuter.ExecuteReaderCommand(commandTest);
                if (dbResult.HasValue)
                {
                    // The empty list is replaced only when the reader returned a value.
                    retlist = dbResult.FirstTable.MapMultipleObject<ralsarel_tbl_satis_recete>();
                }
            }
            catch (Exception e)
            {
                log.Error("[SatisFaturaHelper] -  GetReceteWithSatisIdList methodunda bir hata oluştu " , e);
            }
            return retlist;
        }
    }
}
