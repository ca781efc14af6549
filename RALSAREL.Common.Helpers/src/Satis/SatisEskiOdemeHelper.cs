/*
 * Treats any amount paid on a sale beyond hasta_payi as payment toward earlier unpaid sales.
 * EskiOdemeTahsilatDuzenle computes that excess. CariHareketOdemeDus then takes it back out of the
 * sale's own payment rows, type by type in the order Nakit, KrediKarti, Cek, Senet, and totals
 * what it took per type in OdemeYapilanBorcOdemeBilgileri. OdemeCariHareketOlustur then spends
 * those totals across OdemeYapilanBorcSatislar, making one ledger row per payment slice. All state
 * lives on the request, which is changed in place, and the second step consumes the counters the
 * first one fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Helpers.Satis
{
    public static class SatisEskiOdemeHelper
    {
        #region EskiOdeme
        /// <summary>
        /// Example: hasta_payi 100 with a type 1 row of 80 and a type 2 row of 50 gives an excess
        /// of 30. The type 1 row drops to 50, NakitOdenen becomes 30, and that 30 is applied to the
        /// listed old sales. If payments do not exceed hasta_payi, the request is left as it is.
        /// </summary>
        public static void EskiOdemeTahsilatDuzenle(SatisFaturaInsertRequest satisInsertRequest)
        {
            decimal hastaPayi = satisInsertRequest.SatisFaturaBilgi.hasta_payi;
            // Rows with odeme_tipi 0 do not count as payment here.
            decimal toplamOdemeTutari =  satisInsertRequest.CariHareket.Where(x => x.odeme_tipi != 0).Sum(x => x.tutar);
            if (toplamOdemeTutari > hastaPayi)
            {
                var toplamOdemeFarki = toplamOdemeTutari - hastaPayi;
                // A fresh counter object must exist before the deduction step, because that step
                // adds to its fields with +=.
                satisInsertRequest.OdemeYapilanBorcOdemeBilgileri = new EskiBorcOdemeBilgisi();
                CariHareketOdemeDus(satisInsertRequest, toplamOdemeFarki);
                // Must run after CariHareketOdemeDus, because it spends the per-type amounts that
                // call accumulated.
                OdemeCariHareketOlustur(satisInsertRequest, toplamOdemeFarki);

            }


        }
        #region OdemeHareketleri
        /// <summary>
        /// Settles old sales in list order by spending the per-type counters in the order Nakit,
        /// KrediKarti, Cek, Senet. It lowers or zeroes each counter as it is used.
        /// </summary>
        private static void OdemeCariHareketOlustur(SatisFaturaInsertRequest satisInsertRequest, decimal toplamOdemeFarki)
        {
            int index = 0;
            decimal odenenBorc = 0;
            // The list is replaced on each call, so it holds only rows from this run.
            satisInsertRequest.OdemeYapilanBorcSatisHareketleri = new List<ralsarel_tbl_cari_hareket_v2>();
            // The index only moves on once a sale's remaining debt is fully covered. A
            // sale can therefore get several rows, for example 15 cash and then 5 card against a
            // debt of 20.
            while (index != satisInsertRequest.OdemeYapilanBorcSatislar.Count && toplamOdemeFarki > 0)
            {
                var currentSatis = satisInsertRequest.OdemeYapilanBorcSatislar[index];
                // odenenBorc is what earlier iterations already paid on this same sale, so
                // kalanBorc is the unpaid rest. Example: with debts 20 and 50, NakitOdenen 15 and
                // KrediKartiOdenen 15, the rows are 15 type 1 and 5 type 2 on the first sale, then
                // 10 type 2 on the second, which stays 40 unpaid.
                var kalanBorc = currentSatis.KalanBorc - odenenBorc;
                var currentSatisNo = currentSatis.SatisNo;
                var hastaId = currentSatis.Hasta_Id;
                ralsarel_tbl_cari_hareket_v2 item = new ralsarel_tbl_cari_hareket_v2
                {
                    aciklama = "GEÇMİŞ VERESİYE ODEME",
                    cari_id = hastaId,
                    islem_id = currentSatisNo,
                    user_id = satisInsertRequest.Header.User.UserId,
                    islem_tipi = (int)CariDefines.eCariIslemTipi.Satis,
                    islem_tarihi = DateTime.Now,
                    tarih = DateTime.Now,

                };
                // Only the first type with a positive counter is used in one iteration. The next
                // type is reached once this one is zeroed.
                if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.NakitOdenen > 0)
                {

                    // When the amount equals the remaining debt exactly, the sale is covered and the
                    // index moves on. A smaller amount leaves the rest for the next type.
                    if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.NakitOdenen >= kalanBorc)
                    {
                       satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.NakitOdenen -= kalanBorc;
                        item.tutar = kalanBorc;
                        item.odeme_tipi = 1;
                        index++;

                    }
                    else
                    {
                        item.tutar = satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.NakitOdenen;
                        satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.NakitOdenen = 0;
                        item.odeme_tipi = 1;
                    }
                }
                else if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.KrediKartiOdenen > 0)
                {

                    if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.KrediKartiOdenen >= kalanBorc)
                    {
                        satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.KrediKartiOdenen -= kalanBorc;
                        item.tutar = kalanBorc;
                        item.odeme_tipi = 2;
                        index++;

                    }
                    else
                    {
                        item.tutar = satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.KrediKartiOdenen;
                        satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.KrediKartiOdenen = 0;
                        item.odeme_tipi = 2;
                    }
                }
                else if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.CekOdenen > 0)
                {
                    if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.CekOdenen >= kalanBorc)
                    {
                       satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.CekOdenen -= kalanBorc;
                        item.tutar = kalanBorc;
                        item.odeme_tipi = 3;
                        index++;
                    }
                    else
                    {
                        item.tutar = satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.CekOdenen;
                        satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.CekOdenen = 0;
                        item.odeme_tipi = 3;
                    }
                }
                else if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.SenetOdenen > 0)
                {
                    if (satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.SenetOdenen >= kalanBorc)
                    {
                        satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.SenetOdenen -= kalanBorc;
                        item.tutar = kalanBorc;
                        item.odeme_tipi = 4;
                        index++;
                    }
                    else
                    {
                        item.tutar = satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.SenetOdenen;
                        satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.SenetOdenen = 0;
                        item.odeme_tipi = 4;
                    }

                }
                satisInsertRequest.OdemeYapilanBorcSatisHareketleri.Add(item);
                // The loop ends as soon as the excess reaches 0, even if later sales in the list
                // are still unpaid.
                toplamOdemeFarki -= item.tutar;
                // A partial slice grows odenenBorc so the next iteration sees the smaller
                // remaining debt. A full settlement resets it to 0 for the next sale.
                if (item.tutar < kalanBorc)
                    odenenBorc += item.tutar;
                else
                    odenenBorc = 0;
            }
        }
      
        #endregion



        #region OdemeEkleme
        /// <summary>
        /// Pulls toplamOdemeFarki out of the sale's own payment rows. It uses up type 1 before type
        /// 2, then 3, then 4, and each step receives only what the earlier steps could not cover.
        /// </summary>
        private static void CariHareketOdemeDus(SatisFaturaInsertRequest satisInsertRequest, decimal toplamOdemeFarki)
        {
            // The literal types 1 to 4 here must match the numeric values of the enum members
            // passed below, because CariHareketListesiAyarla filters rows by (int)odemeTipi.
            decimal toplamNakitOdeme = satisInsertRequest.CariHareket.Where(x => x.odeme_tipi == 1).Sum(x => x.tutar);
            decimal toplamKrediKartiOdeme = satisInsertRequest.CariHareket.Where(x => x.odeme_tipi == 2).Sum(x => x.tutar);
            decimal toplamCekOdeme = satisInsertRequest.CariHareket.Where(x => x.odeme_tipi == 3).Sum(x => x.tutar);
            decimal toplamSenedOdeme=satisInsertRequest.CariHareket.Where(x => x.odeme_tipi == 4).Sum(x => x.tutar);
            decimal dusulecekTutar = toplamOdemeFarki;
            if (toplamNakitOdeme > 0)
            {
                dusulecekTutar = CariHareketListesiAyarla(dusulecekTutar, toplamNakitOdeme, ProjectEnums.CariHareketOdemeTipi.Nakit,satisInsertRequest);
            }
            if (dusulecekTutar > 0 && toplamKrediKartiOdeme > 0)
            {
                dusulecekTutar = CariHareketListesiAyarla(dusulecekTutar, toplamKrediKartiOdeme, ProjectEnums.CariHareketOdemeTipi.KrediKarti,satisInsertRequest);
            }
            if (dusulecekTutar>0 && toplamCekOdeme > 0)
            {
                dusulecekTutar = CariHareketListesiAyarla(dusulecekTutar, toplamCekOdeme, ProjectEnums.CariHareketOdemeTipi.Cek,satisInsertRequest);
            }
            if (dusulecekTutar > 0 && toplamSenedOdeme > 0)
            {
                // This is the last type, so whatever is still left afterwards is not used.
                CariHareketListesiAyarla(dusulecekTutar, toplamSenedOdeme, ProjectEnums.CariHareketOdemeTipi.Senet, satisInsertRequest);
            }

        }
        /// <summary>
        /// Takes up to toplamOdemeTutar from the rows of one type, first row in list order first,
        /// and returns what is left for later types. Example: with 30 to take from rows of 10 and
        /// 25, the 10 row is removed, the 25 row becomes 5, and 0 is returned. The type's counter
        /// grows by 10 and then by 20.
        /// </summary>
        private static decimal CariHareketListesiAyarla(decimal toplamDusulecekTutar, decimal toplamOdemeTutar,ProjectEnums.CariHareketOdemeTipi odemeTipi,SatisFaturaInsertRequest satisInsertRequest)
        {
            decimal yeniDusulecekTutar = toplamDusulecekTutar;
            decimal curDusulecekTutar = toplamDusulecekTutar;
            // Capping at this type's total lets the amount left for later types be computed before
            // the loop runs.
            if (curDusulecekTutar > toplamOdemeTutar)
                curDusulecekTutar = toplamOdemeTutar;
            yeniDusulecekTutar -= curDusulecekTutar;
            while(curDusulecekTutar>0 && satisInsertRequest.CariHareket.Count(x => x.odeme_tipi == (int)odemeTipi) > 0)
            {
                var cariHareket = satisInsertRequest.CariHareket.FirstOrDefault(x => x.odeme_tipi == (int)odemeTipi);
                int cariHareketIndex = satisInsertRequest.CariHareket.IndexOf(cariHareket);
                var cariHareketTutar = satisInsertRequest.CariHareket[cariHareketIndex].tutar;
                // A row exactly equal to what is left goes to the else branch and is removed
                // rather than kept at 0.
                if (cariHareketTutar > curDusulecekTutar)
                {
                    satisInsertRequest.CariHareket[cariHareketIndex].tutar-= curDusulecekTutar;
                    SatisEskiBorcOdemeEkle(satisInsertRequest, curDusulecekTutar, odemeTipi);
                    curDusulecekTutar = 0;
                }
                else
                {
                    satisInsertRequest.CariHareket.RemoveAt(cariHareketIndex);
                    curDusulecekTutar -= cariHareketTutar;
                    SatisEskiBorcOdemeEkle(satisInsertRequest, cariHareketTutar, odemeTipi);
                }
            }
            return yeniDusulecekTutar;
        }
        /// <summary>
        /// Adds a slice to the matching counter in OdemeYapilanBorcOdemeBilgileri, which must
        /// already exist. Any other enum value changes nothing.
        /// </summary>
        private static void SatisEskiBorcOdemeEkle(SatisFaturaInsertRequest satisInsertRequest, decimal dusulecekTutar, ProjectEnums.CariHareketOdemeTipi odemeTipi)
        {
            switch (odemeTipi)
            {
                case ProjectEnums.CariHareketOdemeTipi.Nakit:
                    satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.NakitOdenen += dusulecekTutar;
                    break;
                case ProjectEnums.CariHareketOdemeTipi.KrediKarti:
                    satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.KrediKartiOdenen += dusulecekTutar;
                    break;
                case ProjectEnums.CariHareketOdemeTipi.Cek:
                    satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.CekOdenen += dusulecekTutar;
                    break;
                case ProjectEnums.CariHareketOdemeTipi.Senet:
                    satisInsertRequest.OdemeYapilanBorcOdemeBilgileri.SenetOdenen += dusulecekTutar;
                    break;
            }
        }
        #endregion

        #endregion


    }
}
