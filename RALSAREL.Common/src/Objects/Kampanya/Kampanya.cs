/*
 * Extends the ralsarel_tbl_kampanya row with product collections, a source kind and sale lines as
 * a data contract. Promotion adds no members to its view base.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Kampanya
{
    [DataContract]
    public class Kampanya : ralsarel_tbl_kampanya
    {
        [DataMember]
        public ObservableCollection<ralsarel_view_mustahzar_static_data> KampanyaUrunleri { get; set; }
        [DataMember]
        public ObservableCollection<ralsarel_view_mustahzar_static_data> HavuzUrunleri { get; set; }
        [DataMember]
        public ObservableCollection<ralsarel_view_mustahzar_static_data> KampanyaHavuzUrunleri { get; set; }
        /// <summary>
        /// IsSelected and Tip lack DataMember, so they are not serialized and come back at their
        /// defaults after a round trip.
        /// </summary>
        public bool IsSelected { get; set; }
        public int Tip { get; set; }
        [DataMember]
        public KampanyaUrunKaynakEnum KampanyaUrunKaynak { get; set; }
        /// <summary>
        /// None aliases NONE, and the members after it restart at 1. As a result, SinifUrun equals
        /// URUN_GRUBU, HepsiUrun equals KAMPANYA_URUN_GRUBU and SeciliUrunGrup equals
        /// YENI_KAMPANYA_URUN_GRUBU, and comparisons cannot tell these pairs apart.
        /// </summary>
        public enum KampanyaUrunKaynakEnum
        {
            NONE,
            URUN_GRUBU,
            KAMPANYA_URUN_GRUBU,
            YENI_KAMPANYA_URUN_GRUBU,
            None = NONE,
            SinifUrun,
            HepsiUrun,
            SeciliUrunGrup,
            Manuel,
            Paket,
            Tumu,
            Stok
        };
        [DataMember]
        public ObservableCollection<Promotion> PromosyonUrunleri { get; set; }
        [DataMember]
        public List<SatisFaturaKalemler> SatisFaturaKalemler { get; set; }
    }

    [DataContract]
    public class Promotion : ralsarel_view_mustahzar_temel_promotion
    {

    }
}
