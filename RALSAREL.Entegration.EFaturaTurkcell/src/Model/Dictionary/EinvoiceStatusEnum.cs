using RALSAREL.Entegration.EFaturaEntegrasyon.Models;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Dictionary
{
    /// <summary>
    /// Turkcell's status groups. Each value is the EInvoiceStatusEnum value it stands for, because
    /// EInvoiceTurkcellService casts EInvoiceStatusEnumValue straight to EInvoiceStatusEnum.
    /// </summary>
    public enum EinvoiceStatusEnum
    {
        Draft = EInvoiceStatusEnum.Taslak,
        Initialized = EInvoiceStatusEnum.Isleniyor,
        CanBeDeleted = EInvoiceStatusEnum.Isleniyor,
        Send = EInvoiceStatusEnum.Gonderildi,
        Error = EInvoiceStatusEnum.GonderimHata,
        WaitingForAnswer = EInvoiceStatusEnum.KabulRetBekliyor,
        Answered = EInvoiceStatusEnum.KabulEdildi,
        PartialAcceptSent = EInvoiceStatusEnum.KabulEdildi,
        AnswerRejected = EInvoiceStatusEnum.Reddedildi,
        Pdf = EInvoiceStatusEnum.Imzalandi,
        ArchiveDeleted = EInvoiceStatusEnum.IptalEdildi
    }
}
