/*
 * Two data-contract requests. FaturaKapatmaRequest sends whole ralsarel_tbl_fatura records.
 * FaturaVadeKapatmaRequest sends only integer ids: the list VadeDagilimIdList plus a single
 * CariHareketId and CariId, and an id left unset serializes as zero.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaKapatmaRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_fatura> FaturaList { get; set; }
    }

    [DataContract]
    public class FaturaVadeKapatmaRequest:BaseBusinessRequest
    {
        [DataMember]
        public List<int> VadeDagilimIdList { get; set; }
        [DataMember]
        public int CariHareketId { get; set; }
        [DataMember]
        public int CariId { get; set; }
    }
}
