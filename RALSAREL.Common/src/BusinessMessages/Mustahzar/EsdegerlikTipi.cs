namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    /// <summary>
    /// Esdeger urun gruplarini tanimlayan enum.
    /// Bu Enum Json Nesneleri icin donustu yapilirken direk deger olarak kullanilacaktir,
    /// Degistirmeyiniz!
    /// </summary>
    public enum EsdegerlikTipi
    {
        /// <summary>
        /// The summary forbids changes because these numbers are written directly into JSON.
        /// </summary>
        Esdeger = 0,
        ATCGrup = 1,
        FMGGrup = 2,
        EtkenMadde = 3
    }
}
