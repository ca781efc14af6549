/*
 * Returns ralsarel_report_yazar_kasa_fis_rapor rows in FisList, without DataContract or DataMember
 * attributes.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
        public class YazarKasaFisBasimObjectsSelectRespose : BaseBusinessResponse
        {
                public List<ralsarel_report_yazar_kasa_fis_rapor> FisList { get; set; }
        }
}
