/*
 * Sends several edits in one request. It carries an updated ralsarel_tbl_satis_recete in
 * GuncelSatisRecete, a list of ralsarel_tbl_qr_kod records in DuzenlenmisKarekodListesi, and the
 * IslemNo and MedulaFaturaTipi strings.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class MedulaSatisDuzenlemeRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> DuzenlenmisKarekodListesi
        {
            get;
            set;
        }
        [DataMember]
        public ralsarel_tbl_satis_recete GuncelSatisRecete
        {
            get;
            set;
        }
        /// <summary>
        /// IslemNo is a string here, while SatisIadeFaturaListelemeRequest carries IslemNo as an
        /// int.
        /// </summary>
        [DataMember]
        public string IslemNo
        {
            get;
            set;
        }
        [DataMember]
        public string MedulaFaturaTipi
        {
            get;
            set;
        }
    }
}
