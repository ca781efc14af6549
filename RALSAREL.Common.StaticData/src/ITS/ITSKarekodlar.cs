/*
 * Keeps a static, newest-first list of ralsarel_tbl_qr_kod records capped at 100 entries.
 * AddQrCode does not raise OnCollectionChanged, so callers call FireCollectionChangeEvent
 * afterwards, which passes null event args.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.StaticData.ITS
{
    public static class ITSKarekodlar
    {
        public static List<ralsarel_tbl_qr_kod> KarekodListesi = new List<ralsarel_tbl_qr_kod>();

        public static event EventHandler OnCollectionChanged;

        public static void AddQrCode(ralsarel_tbl_qr_kod qrKod)
        {
            KarekodListesi.Insert(0, qrKod);
            // With 100 entries already held, inserting at 0 makes 101, and RemoveAt(100) drops the
            // last one, which is the oldest.
            if (KarekodListesi.Count > 100)
            {
                KarekodListesi.RemoveAt(100);
            }
        }

        public static void FireCollectionChangeEvent(object sender)
        {
            if (OnCollectionChanged != null)
            {
                OnCollectionChanged(sender, null);
            }
        }
    }
}
