/*
 * Groups one ralsarel_tbl_fatura header with its FaturaKalemler items,
 * ralsarel_tbl_cari_hareket_v2 rows, branch and type texts, and flags. Only OwnerCompany has
 * DataMember, so DataContractSerializer carries that property alone.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Commercial.Cards;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class BillItem
    {
        public ralsarel_tbl_fatura FaturaBasligi { get; set; }
        public List<FaturaKalemler> KalemListesi { get; set; }
        public List<ralsarel_tbl_cari_hareket_v2> VadeList { set; get; }
        public string SubeKodu { set; get; }
        public string SubeIsmi { set; get; }
        public string FaturaTuru { set; get; }
        public string FaturaKategorisi { set; get; }

        /// <summary>
        /// The initializer makes this true for objects built with new. DataContractSerializer runs
        /// no constructor, and this is not a data member, so a deserialized BillItem has it false.
        /// </summary>
        public bool TarihFormatiUygun { get; set; } = true;

        public bool SilinmisMi { get; set; }

        public ProjectEnums.EFaturaTipleri UrunTipi { get; set; }

        [DataMember]
        public Company OwnerCompany { get; set; }

        public decimal CargoPrice { get; set; }
        public string OrderState { get; set; }

        public decimal VadeFarkiTutari { get; set; }

        public bool ManuelTarihGirisiVar { get; set; }
    }
}
