#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Fetches all product groups, optionally with the default group to select.
    /// </summary>
    [DataContract]
    public class UrunGrupSelectAllRequest : BaseBusinessRequest
    {
        #region  Public Properties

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
