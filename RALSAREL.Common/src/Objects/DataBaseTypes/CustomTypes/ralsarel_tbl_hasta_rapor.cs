/*
 * Row type for a patient report with numbers and start and end dates. It also carries four child
 * lists: active ingredients, notes, diagnoses and doctors.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_tbl_hasta_rapor : DataBaseTypes
    {
        public int id { get; set; }
        public int hasta_id { get; set; }
        public string rapor_no { get; set; }
        public string rapor_takip_no { get; set; }
        public DateTime rapor_tarihi { get; set; }
        public DateTime rapor_bitis_tarihi { get; set; }

        /// <summary>
        /// Each child type carries a rapor_id field. These lists are plain properties and stay null
        /// until something assigns them.
        /// </summary>
        public List<ralsarel_tbl_hasta_rapor_etken_madde> rapor_etken_madde_list { get; set; }

        public List<ralsarel_tbl_hasta_rapor_aciklama> rapor_aciklama_list { get; set; }

        public List<ralsarel_tbl_hasta_rapor_tani> rapor_tani_list { get; set; }

        public List<ralsarel_tbl_hasta_rapor_doktor> rapor_doktor_list { get; set; }
    }
}
