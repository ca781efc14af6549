/*
 * Looks up participant details by GLN number through a small in-memory cache, and inserts GLN
 * records through a stored procedure. A lookup first checks the cache. If the configured gln_no
 * contains the number, it builds an entry from the pharmacy's own settings; otherwise it queries
 * the database. Once the cache holds 20 or more entries, each new database result replaces the
 * oldest entry at the front.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Collections.ObjectModel;
using System;


namespace RALSAREL.Common.StaticData
{
    public static class GlnBilgi
    {
        private static ObservableCollection<ralsarel_tbl_gln_info> Cache = new ObservableCollection<ralsarel_tbl_gln_info>();
        /// <summary>
        /// A null or empty number returns null without any lookup. Null is also returned when
        /// nothing is cached, settings don't match, and the database has no row or the row's first
        /// column is null.
        /// </summary>
        public static ralsarel_tbl_gln_info getGlnInfo(string glnno = "10101001")
        {
            ralsarel_tbl_gln_info getterInfo = null;
            if (!string.IsNullOrEmpty(glnno))
            {
                getterInfo = Cache.FirstOrDefault(x => x.paydas_gln == glnno);
                if (getterInfo == null)
                {
                    // The entry built from settings stores the city code as text and is returned
                    // at once, without a database query.
                    if (EczaneAyarlari.Ayarlar.gln_no.Contains(glnno))
                    {
                        getterInfo = new ralsarel_tbl_gln_info
                        {

                            paydas_gln = glnno,
                            paydas_adres = EczaneAyarlari.Ayarlar.eczane_adresi,
                            paydas_email = EczaneAyarlari.Ayarlar.eposta_adresi,
                            paydas_sehir = EczaneAyarlari.Ayarlar.eczane_il_kodu.ToString(),
                            paydas_tel = EczaneAyarlari.Ayarlar.eczane_tel,
                            paydas_isim = EczaneAyarlari.Ayarlar.eczane_adi
                        };
                        Cache.Add(getterInfo);
                        return getterInfo;
                    }
                    ICommandExecuter exe = Build.GetCommandExecuter(true);
                    ParameterBag bag = new ParameterBag();
                    bag.AddNewParameter("_gln", glnno);
                    ResultBag res = exe.ExecuteSpReader("fun_gln_info_selectby_gln", bag);

                    if (res.HasValue && res.FirstTable.Rows[0][0] != DBNull.Value)
                    {
                        getterInfo = res.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_gln_info>();
                        // Example: with 20 cached entries, the one at index 0 is removed before
                        // the new result is added, so the count stays at 20.
                        if (Cache.Count >= 20)
                        {
                            Cache.Remove(Cache[0]);
                            Cache.Add(getterInfo);
                        }
                        else
                        {
                            Cache.Add(getterInfo);//İlk önce eczane gln sini kontrol ediyorum yoksa veritabanından alıyorum
                                                  //son 20 uinü sızdırmadan alıyourum
                        }

                    }
                }

            }

            return getterInfo;
        }

        /// <summary>
        /// Returns false if the stored procedure call throws and true otherwise. Only the GLN, name
        /// and type of the input are sent.
        /// </summary>
        public static bool insertGlnInfo(ralsarel_tbl_gln_info input)
        {
            var commandExecuter = Build.GetCommandExecuter();

            try
            {
                var pBag = new ParameterBag();

                pBag.AddNewParameter("_paydas_gln", input.paydas_gln);
                pBag.AddNewParameter("_paydas_isim", input.paydas_isim);
                pBag.AddNewParameter("_paydas_tip", input.paydas_tip);

                commandExecuter.ExecuteSpReader("fun_gln_info_insert", pBag);
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }
    }
}
