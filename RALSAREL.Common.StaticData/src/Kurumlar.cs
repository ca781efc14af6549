/*
 * Holds a fixed in-memory list of institution records, each an id paired with a display name, in a
 * public static field that stays null until BuildKurumList fills it. Callers must run
 * BuildKurumList before reading KurumListesi. Later calls return at once, so the list is built
 * once per process unless the field is set back to null.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.StaticData
{
   public static class Kurumlar
    {
        /// <summary>
        /// Null until BuildKurumList runs. The field is public, so any list assigned here before
        /// that call makes the build skip entirely.
        /// </summary>
        public static List<ralsarel_tbl_cari_kurum> KurumListesi;
        public static void BuildKurumList()
        {
            // Any non-null list counts as built, even an empty one, so repeat calls neither
            // duplicate nor refresh the entries.
            if (KurumListesi != null)
                return;

            KurumListesi = new List<ralsarel_tbl_cari_kurum>();

            // Ids 3811, 3812 and 3813 each appear on two entries with different names, so a search
            // by id can match more than one record. For example, a first-match lookup on 3811
            // returns "4/B Bagkur".
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3811, kurumadi = "4/B Bagkur" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3811, kurumadi = "4B Sigortalı (Bağ-Kur)" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3812, kurumadi = "4C Sigortalı (Emekli Sandığı)" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3812, kurumadi = "4/C Emekliler" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3813, kurumadi = "4/A SSK" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3813, kurumadi = "4A Sigortalı (S.S.K.)" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3814, kurumadi = "SOSYAL GÜVENLIK KURUMU" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3815, kurumadi = "18 YAS ALTI" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3816, kurumadi = "Şeref Aylığı Alanlar (1005)" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3817, kurumadi = "VATANSIZ" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3818, kurumadi = "Sosyal hizmetler ve Çocuk E.K." });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3819, kurumadi = "YABANCI ÜLKE VATANDASLARI" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3821, kurumadi = "İşsizlik ödeneği alanlar (4447)" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3822, kurumadi = "Yeşil Kart" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3823, kurumadi = "2022 65 YAS" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3827, kurumadi = "60/g sigortalılar" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3835, kurumadi = "Yurtdışı Sigortalı" });
            // Entries are not kept in id order: 3853 is added before 3846, so code that needs
            // sorted ids must sort them itself.
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3853, kurumadi = "Geçici Koruma Kanunu (6458) Kapsamında Olan Yabancılar" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3846, kurumadi = "Üniversite Yabancı Uyruklu Öğr." });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3847, kurumadi = "Stajyer Avukat Diğer" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3850, kurumadi = "Kapsam Dışı Diğer" });
            KurumListesi.Add(new ralsarel_tbl_cari_kurum() { id = 3852, kurumadi = "60/F12, F13, F14 KAPSAMINDA SIGORTALI OLANLAR DIGER" });

        }
    }
}
