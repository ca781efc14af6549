/*
 * Keeps a shared static list of response objects, exposed through ResponseListesi, which BuildData
 * resets to an empty list.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.RXMini;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace RALSAREL.Common.StaticData
{
    public static class RxCevaplar
    {
        static List<RxResponseObject> _ResponseList = new List<RxResponseObject>();
        public static void BuildData()
        {
            // An empty list is kept as it is, while a non-empty one is replaced by a new instance,
            // so references taken earlier still hold the old entries.
            if(_ResponseList.Count>0)
            {
                _ResponseList = new List<RxResponseObject>();
            }
        }

        public static void SetData(RxResponseObject responseObject)
        {
        }

        public static List<RxResponseObject> ResponseListesi
        {
            get
            {
                // Returns the live list rather than a copy, so a caller's changes are seen by
                // every later reader.
                return _ResponseList;
            }
        }

        static void GetObjectLength(object responseObject)
        {
            
        }
    }
}
