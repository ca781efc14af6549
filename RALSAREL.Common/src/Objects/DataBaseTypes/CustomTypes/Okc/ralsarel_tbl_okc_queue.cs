/*
 * Row type for a queued item: an id, a device id, a PC name, a status number, receipt data, a
 * user, and creation and modification times.
 */
using System;

namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.Okc
{
    public class ralsarel_tbl_okc_queue : DataBaseTypes
    {
        public int id { get; set; }
        public int okc_id { get; set; }
        public string pc_name { get; set; }
        public int durum { get; set; }
        public string receipt_data { get; set; }
        public DateTime created_date { get; set; }
        public int user_id { get; set; }
        public DateTime modified_date { get; set; }
    }
}
