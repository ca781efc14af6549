/*
 * Provides FarmaInbox prescription types in two forms: a fixed list of internal type names, and a
 * list fetched from the FarmaInbox service. The service call uses the Medula user name and the
 * FarmaInbox password from pharmacy settings. BuildData starts from a new empty list on each call,
 * and any exception is saved to the exception log. The FarmaInboxReceteTipleri property rebuilds
 * the list on every read, so each access makes one service call.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Provizyon;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.FarmaInbox;


namespace RALSAREL.Common.StaticData
{
    public class FarmaInboxTipler
    {
        public static List<string> FarmaInboxDahiliReceteTipleri = new List<string>{
            "C Grubu Sıralı Dağıtım",
            "Yurtdışı Sigortalı Normal",
            "Yurtdışı Sigortalı Normal Mevzuattan İade",
            "Yurtdışı Sigortalı Normal İçerikten İade",
            "Yurtdışı Sigortalı Kan Ürünü",
            "Yurtdışı Sigortalı Kan Ürünü İçerikten İade",
            "Yurtdışı Sigortalı Kan Ürünü Mevzuattan İade",
            "Yurtdışı İlaç Yurtdışı Sigortalı Normal",
            "Yurtdışı İlaç Yurtdışı Sigortalı Normal Mevzuattan İade",
            "Yurtdışı İlaç Yurtdışı Sigortalı Normal İçerikten İade",
            "Yurtdışı İlaç Yurtdışı Sigortalı Kan Ürünü",
            "Yurtdışı İlaç Yurtdışı Sigortalı Kan Ürünü İçerikten İade",
            "Yurtdışı İlaç Yurtdışı Sigortalı Kan Ürünü Mevzuattan İade"
        };

        static List<FarmaInboxReceteTipleri> _FarmaInboxReceteTipleri = new List<FarmaInboxReceteTipleri>();
        public static void BuildData()
        {
            _FarmaInboxReceteTipleri = new List<FarmaInboxReceteTipleri>();
            try
            {
                // With no FarmaInbox password the method returns early, and the freshly created
                // list stays empty.
                if (string.IsNullOrEmpty(EczaneAyarlari.Ayarlar.farmainbox_sifre)) return;
                var kullanici_adi = EczaneAyarlari.Ayarlar.medula_kullanici_adi;
                var sifre = EczaneAyarlari.Ayarlar.farmainbox_sifre;

                var receteTipleri = FarmaIServiceOperations.GetReceteTipleri(kullanici_adi, sifre);

                // Each service entry is copied field by field into a new object. An exception
                // partway through leaves only the entries already copied.
                foreach (var rTipi in receteTipleri)
                {
                    _FarmaInboxReceteTipleri.Add(new FarmaInboxReceteTipleri
                    {
                        adi = rTipi.adi,
                        limit = rTipi.limit,
                        rtid = rTipi.rtid,
                        siraIletisim = rTipi.siraIletisim,
                        siraKimde = rTipi.siraKimde,
                        siraVar = rTipi.siraVar,
                        toplam = rTipi.toplam
                    });
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }
        }

        public static void UpdateData()
        {
            
        }

        public static List<FarmaInboxReceteTipleri> FarmaInboxReceteTipleri
        {
            get
            {
                BuildData();
                return _FarmaInboxReceteTipleri;
            }
        }
    }
}
