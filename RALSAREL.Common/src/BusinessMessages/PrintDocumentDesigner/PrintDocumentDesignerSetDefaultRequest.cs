using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.PrintDocumentDesigner
{
    /// <summary>
    /// Varsayılan Tasarım Seçme Request'i
    /// </summary>
    [DataContract]
    public class PrintDocumentDesignerSetDefaultRequest :BaseBusinessRequest
    {
        /// <summary>
        /// Varsayılan Tasarım Seçilecek Tasarımın Id'si
        /// </summary>
        [DataMember]
        public int TasarimId { get; set; }
        /// <summary>
        /// TasarimTipi : 1-Fatura ,2- Ek bilgi faturası,3- etiket,4-eczaci yeminli belgesi,5-eczacı belgesi,6-satis fatura ,
        /// 7-abgarhane izin ile ilgili belgeler,8-iade fatura,9-alim fatura,10-cari hesap ödeme tahsilat,11-fason imalat,
        /// 12- toptan satis,13- perakende satis,14-iade ödeme belgesi,15-pos makbuzu,16-eczacı beyanı,17-kabulname,
        /// 18-abgarhane belgeleri
        /// </summary>
        [DataMember]
        public int TasarimTipi { get; set; }        
    }
}
