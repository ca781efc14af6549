#region  Using Directives

#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using System.Collections.ObjectModel;

#endregion

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Returns the product-group tree, the flat group list and the grouping keywords in one
    /// response.
    /// </summary>
    [DataContract]
    public class UrunGrupSelectAllResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// Nested groups, each holding its subgroups and products.
        /// </summary>
        [DataMember]
        public ObservableCollection<urun_grup> UrunGrup { get; set; }

        /// <summary>
        /// The flat form of the groups; it has no DataMember, so DataContract serialization leaves
        /// it out.
        /// </summary>
        public ralsarel_tbl_urun_grup[] UrunGrupList { get; set; }

        /// <summary>
        /// algoritmaya göre ilaçları gruplandırabilmek için
        /// </summary>
        public List<AnahtarKelime>  UrunGrupKeywords { get; set; }

        /// <summary>
        /// planlanan akış:
        /// Ürün grupları tek bir requestle çekilince; ilk açılışta seçili olması gereken grubuda bu request'ten gelmiş olmasını bekliyoruz.
        /// VarsayilanGrupSecimiYap = true ise : İlk açılışta önce hangi gruba bakacak ?
        /// 1-) Direk satışta görülüyor ise > varsayılan olarak satılanlar grubu seçilecek.
        /// 2-) Direk satışta görülemeyen ilaçlarda > varsayılan olarak kategoriye göre tüm ürünler grubu seçilecek.
        /// v16.6
        /// </summary>
        public bool VarsayilanGrupSecimiYap { get; set; }
        #endregion

    }
}
