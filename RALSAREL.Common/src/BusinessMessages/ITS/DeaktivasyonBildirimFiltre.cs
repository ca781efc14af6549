namespace RALSAREL.Common.BusinessMessages.ITS
{
    /// <summary>
    /// Plain class with no data contract attributes. A new instance has all three flags false,
    /// which per the notes below asks for neither successful nor failed notices.
    /// </summary>
    public class DeaktivasyonBildirimFiltre
    {
        /// <summary>
        /// Başarılı bildirimlerin gelmesini istemiyorsak false basıyoruz.
        /// </summary>
        public bool basariliMi { get; set; } 

        /// <summary>
        /// Başarısız bildirimlerin gelmesini istemiyorsak false basıyoruz.
        /// </summary>
        public bool basarisizMi { get; set; } 

        /// <summary>
        /// Eczaneden ilaç satışında TİTCK -> ITS karşılaştırma mekanizması sonucu karekod deaktive edildi hatası
        /// fatura onay tur 2'de düzeltileceği için 75 kodlu hataların gelmesini istemiyorsak true basıyoruz.
        /// Bu aşamada başka kod gelmez.
        /// </summary>
        public bool sadece75KodluDeaktivasyon { get; set; }

    }
}
