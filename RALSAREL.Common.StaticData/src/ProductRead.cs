/*
 * Buffers product-read log rows in a static list and sends them to the database in one
 * fun_product_read_insert call. BuildData replaces the list with an empty one, discarding anything
 * pending, and AddLog appends. SaveLogs turns the buffer into six parallel arrays where index i of
 * each array comes from the i-th log, so two logs give six arrays of length two. SaveLogs leaves
 * the list as it is; only BuildData empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Common.StaticData
{
    public static class ProductRead
    {
        public static void BuildData()
        {
            _readLogs = new List<ralsarel_tbl_product_read_log>();
        }

        public static void AddLog(ralsarel_tbl_product_read_log currentLog)
        {
            _readLogs.Add(currentLog);
        }

        public static void SaveLogs()
        {
            // A null or empty buffer means the executer is never requested and no call is made.
            if (_readLogs != null && _readLogs.Count > 0)
            {
                var cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                try
                {
                    var param = new ParameterBag();

                    var _urun_id_list = new List<int>();
                    var _urun_barkod_list = new List<string>();
                    var _urun_karekod_list = new List<string>();
                    var _user_id_list = new List<int>();
                    var _page_type_list = new List<int>();
                    var _read_time_list = new List<DateTime>();

                    // Every array receives exactly one element per log in the same loop pass,
                    // which keeps the six arrays aligned by index.
                    foreach (var pReadList in _readLogs)
                    {
                        _urun_id_list.Add(pReadList.urun_id);
                        // Null or empty barcode and QR text become string.Empty, so the string
                        // arrays sent hold no null elements.
                        _urun_barkod_list.Add(string.IsNullOrEmpty(pReadList.urun_barkod) ? string.Empty : pReadList.urun_barkod);
                        _urun_karekod_list.Add(string.IsNullOrEmpty(pReadList.urun_karekod) ? string.Empty : pReadList.urun_karekod);
                        _user_id_list.Add(pReadList.user_id);
                        _page_type_list.Add(pReadList.page_type);
                        _read_time_list.Add(pReadList.read_time);
                    }

                    param.AddNewParameter("_urun_id_list", _urun_id_list.ToArray());
                    param.AddNewParameter("_urun_barkod_list", _urun_barkod_list.ToArray());
                    param.AddNewParameter("_urun_karekod_list", _urun_karekod_list.ToArray());
                    param.AddNewParameter("_user_id_list", _user_id_list.ToArray());
                    param.AddNewParameter("_page_type_list", _page_type_list.ToArray());
                    param.AddNewParameterSpecialType("_read_time_list", _read_time_list.ToArray(), SpecialTypes.DATETIMEARRAY);

                    cmd.ExecuteSpNonReader("fun_product_read_insert", param);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Initialized here so AddLog works even before BuildData has run.
        /// </summary>
        private static List<ralsarel_tbl_product_read_log> _readLogs = new List<ralsarel_tbl_product_read_log>();
    }
}
