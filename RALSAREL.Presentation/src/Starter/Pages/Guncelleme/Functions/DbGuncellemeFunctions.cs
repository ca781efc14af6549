/*
 * Loads user types from the database into a public list, looks up a type's name by id, and ends
 * the session of every active user. TipAdiGetir only sees rows loaded by an earlier
 * KullaniciTipleriGetir call.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.Functions
{
    public class DbGuncellemeFunctions: RalsarelFunction
    {
        public List<ralsarel_tbl_kullanici_tipleri> KullaniciTipleri = new List<ralsarel_tbl_kullanici_tipleri>();

        public void KullaniciTipleriGetir()
        {
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            var query = "SELECT * FROM ralsarel_tbl_kullanici_tipleri";

            var result = commandExecuter.ExecuteReaderCommand(query);

            // With no result, the list keeps its previous contents, which start out empty.
            if (result.HasValue)
            {
                KullaniciTipleri = result.FirstTable.MapMultipleObject<ralsarel_tbl_kullanici_tipleri>();
            }
        }

        public string TipAdiGetir(int key)
        {
            var tip = KullaniciTipleri.FirstOrDefault(f => f.id == key);
            // An unknown id, or a list not loaded yet, gives an empty string rather than null.
            return tip == null ? "" : tip.isim;
        }
        public void KullaniciOturumSonlandir()
        {
            try
            {
                ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

                // Only users marked active are updated, and all of them lose their session key in
                // one statement.
                var query = @"UPDATE ralsarel_tbl_kullanicilar SET 
                                                                user_session_key = '' ,
                                                                kullanici_aktif = false
                                                        WHERE kullanici_aktif=true;";

                commandExecuter.ExecuteCommandNonReader(query);
            }
            catch (Exception exc)
            {
                // Failures are shown as a warning alert rather than thrown, using the inner
                // exception's text when there is one.
                RalsarelCustomAlert.Show((exc.InnerException ?? exc).ToString(), RALSAREL.Presentation.Controls.BaseControls.AlertEnum.AlertType.Warning, "Uyarı");
            }
        }
    }
}
