/*
 * Holds fixed lookup tables that pair numeric Ids with Turkish labels and, depending on the table,
 * with tax codes or with a status value cast from EinvoiceStatusEnum to int. Each table is a list
 * of TurkcellStaticDataItem stored under a string key. A caller picks the table by its key and
 * then matches an item by Id, or by TaxCode and TaxType in the tax table, and reads only the
 * fields that table fills. Fields a table leaves unset stay null, or 0 for
 * EInvoiceStatusEnumValue, which is a plain int.
 */
using System.Collections.Generic;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Dictionary
{
    /// <summary>
    /// A static holder with no instances; its one table is built by the type initializer before
    /// first use. readonly only stops Values from being reassigned. The dictionary, its lists and
    /// the items, whose properties have public setters, can still be changed, and any such change
    /// is seen by every caller in the process. Category text differs in case between tables, such
    /// as "status" in the invoice and despatch lists and "Status" in eArchiveReportStatus, so
    /// comparisons on Category have to allow for that.
    /// </summary>
    public static class TurkcellStatic
    {
        /// <summary>
        /// Keys are matched case-sensitively by the default string comparer, so "invoiceRecordType"
        /// and "InvoiceTypes" must be spelled exactly as written. Indexer-style initializers assign
        /// rather than add, so a key given twice keeps its last list without throwing. Ids are
        /// sparse and carry different meanings from table to table. Id 70 gives WaitingForAnswer
        /// under "InvoiceStatusTypes" but Draft under "DespatchStatusTypes". Ids 20, 30, 50 and 61
        /// of "InvoiceStatusTypes" all give Send, so a status value cannot be traced back to a
        /// single Id. In "taxSettingTypes", TaxCode "0015" appears with seven TaxType values, so
        /// both fields are needed to pick one row.
        /// </summary>
        public static readonly Dictionary<string, List<TurkcellStaticDataItem>> Values = new Dictionary<string, List<TurkcellStaticDataItem>>()
        {
               ["taxSettingTypes"] = new List<TurkcellStaticDataItem> {
                new TurkcellStaticDataItem { Id=0,TaxCode="0015", Category="VatType", Code=191, Label="Alış KDV",TaxType=0},
                new TurkcellStaticDataItem { Id=1,TaxCode="0015", Category="VatType", Code=391, Label="Satış KDV",TaxType=1},
                new TurkcellStaticDataItem { Id=2,TaxCode="0015", Category="VatType", Code=391, Label="Alış-İade KDV",TaxType=3},
                new TurkcellStaticDataItem { Id=3,TaxCode="0015", Category="VatType", Code=191, Label="Satış-İade KDV",TaxType=4},
                new TurkcellStaticDataItem { Id=4,TaxCode="9015", Category="VatType", Code=360, Label="Tevkifat",TaxType=2},
                new TurkcellStaticDataItem { Id=5,TaxCode="0015", Category="VatType", Code=391, Label="İhraç Kayıtlı KDV",TaxType=7},
                new TurkcellStaticDataItem { Id=6,TaxCode="0003", Category="VatType", Code=360, Label="Alış Stopaj",TaxType=0},
                new TurkcellStaticDataItem { Id=7,TaxCode="0003", Category="VatType", Code=295, Label="Satış Stopaj",TaxType=1},
                new TurkcellStaticDataItem { Id=8,TaxCode="0071", Category="VatType", Code=360, Label="ÖTV 1. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=9,TaxCode="9077", Category="VatType", Code=360, Label="ÖTV 2. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=10,TaxCode="0073", Category="VatType", Code=360, Label="ÖTV 3. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=11,TaxCode="0074", Category="VatType", Code=360, Label="ÖTV 4. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=12,TaxCode="0075", Category="VatType", Code=360, Label="ÖTV 3A. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=13,TaxCode="0076", Category="VatType", Code=360, Label="ÖTV 3B. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=14,TaxCode="0077", Category="VatType", Code=360, Label="ÖTV 3C. Liste",TaxType=2},
                new TurkcellStaticDataItem { Id=15,TaxCode="4080", Category="VatType", Code=360, Label="Alış Ö.İletişim V",TaxType=0},
                new TurkcellStaticDataItem { Id=16,TaxCode="4080", Category="VatType", Code=360, Label="Satış Ö.İletişim V",TaxType=1},
                new TurkcellStaticDataItem { Id=17,TaxCode="0015", Category="VatType", Code=191, Label="Atik Alış KDV",TaxType=5},
                new TurkcellStaticDataItem { Id=18,TaxCode="0015", Category="VatType", Code=391, Label="Atik Satış KDV",TaxType=6}
                },
            ["invoiceRecordType"] = new List<TurkcellStaticDataItem> {
                new TurkcellStaticDataItem{ Id=0,Category="RecordType", Label="e-Arşiv"},
                new TurkcellStaticDataItem{ Id=1,Category="RecordType", Label="e-Fatura"},
                new TurkcellStaticDataItem{ Id=2,Category="RecordType", Label="Kağıt"}
                },
                ["InvoiceTypes"] = new List<TurkcellStaticDataItem> {
                new TurkcellStaticDataItem{ Id=0,Category="type", Label="Temel"},
                new TurkcellStaticDataItem{ Id=1,Category="type", Label="Ticari"},
                new TurkcellStaticDataItem{ Id=2,Category="type", Label="İhracat"},
                new TurkcellStaticDataItem{ Id=3,Category="type", Label="Yolcu Beraberinde"},
                new TurkcellStaticDataItem{ Id=4,Category="type", Label="e-Arşiv Fatura"},
                new TurkcellStaticDataItem{ Id=6,Category="type", Label="Hal Tipi Fatura"},
                new TurkcellStaticDataItem{ Id=8,Category="type", Label="Standart Kodlu Fatura"},
                new TurkcellStaticDataItem{ Id=9,Category="type", Label="Kamu", Name="Kamu"},
                new TurkcellStaticDataItem{ Id=10,Category="type", Label="Enerji", Name="Enerji"},
                new TurkcellStaticDataItem{ Id=11,Category="type", Label="İlaç Tıbbi Cihaz", Name="İlaç Tıbbi Cihaz"},
                },
                ["InvoiceStatusTypes"] = new List<TurkcellStaticDataItem> {
                        new TurkcellStaticDataItem{ Id=0 ,Category="status", Label="Taslak", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Draft},
                        new TurkcellStaticDataItem{ Id=20,Category="status", Label="Kuyrukta", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                        new TurkcellStaticDataItem{ Id=30,Category="status", Label="İşleniyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                        new TurkcellStaticDataItem{ Id=40,Category="status", Label="Hata", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Error},
                        new TurkcellStaticDataItem{ Id=50,Category="status", Label="GİB'e İletildi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                        new TurkcellStaticDataItem{ Id=60,Category="status", Label="Onaylandı", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Answered},
                        new TurkcellStaticDataItem{ Id=61,Category="status", Label="Onaylanıyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                        new TurkcellStaticDataItem{ Id=62,Category="status", Label="Onaylama Hatası", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Draft},
                        new TurkcellStaticDataItem{ Id=65,Category="status", Label="Otomatik Onaylandı", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Answered},
                        new TurkcellStaticDataItem{ Id=70,Category="status", Label="Onay Bekliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.WaitingForAnswer},
                        new TurkcellStaticDataItem{ Id=80,Category="status", Label="Reddedildi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.AnswerRejected},
                        new TurkcellStaticDataItem{ Id=81,Category="status", Label="Reddediliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.WaitingForAnswer},
                        new TurkcellStaticDataItem{ Id=82,Category="status", Label="Reddetme Hatası", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Initialized},
                        new TurkcellStaticDataItem{ Id=90,Category="status", Label="İade", EInvoiceStatusEnumValue= (int) EinvoiceStatusEnum.Draft},
                        new TurkcellStaticDataItem{ Id=91,Category="status", Label="İade Ediliyor", EInvoiceStatusEnumValue= (int) EinvoiceStatusEnum.Draft},
                        new TurkcellStaticDataItem{ Id=92,Category="status", Label="İade Hatası", EInvoiceStatusEnumValue= (int) EinvoiceStatusEnum.Draft},
                        new TurkcellStaticDataItem{ Id=99,Category="status", Label="e-Fatura İptal", EInvoiceStatusEnumValue= (int) EinvoiceStatusEnum.Draft},
                        new TurkcellStaticDataItem{ Id=100,Category="status", Label="e-Arşiv İptal", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Draft}
                    },
                    ["DespatchStatusTypes"] = new List<TurkcellStaticDataItem> {
                    new TurkcellStaticDataItem{ Id=0 ,Category="status", Label="Taslak", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Draft},
                    new TurkcellStaticDataItem{ Id=20,Category="status", Label="Kuyrukta", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                    new TurkcellStaticDataItem{ Id=30,Category="status", Label="Gönderim Bekliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Draft},
                    new TurkcellStaticDataItem{ Id=40,Category="status", Label="Hata", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Error},
                    new TurkcellStaticDataItem{ Id=50,Category="status", Label="GİB'e İletildi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                    new TurkcellStaticDataItem{ Id=60,Category="status", Label="Onaylandı", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Answered},
                    new TurkcellStaticDataItem{ Id=61,Category="status", Label="Onaylanıyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                    new TurkcellStaticDataItem{ Id=62,Category="status", Label="Onaylama Hatası", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Error},                                        
                    new TurkcellStaticDataItem{ Id=65,Category="status", Label="Otomatik Onaylandı", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Answered},
                    new TurkcellStaticDataItem{ Id=70,Category="status", Label="Onay Bekliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Draft},
                    new TurkcellStaticDataItem{ Id=80,Category="status", Label="Reddedildi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.AnswerRejected},
                    new TurkcellStaticDataItem{ Id=81,Category="status", Label="Reddediliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.WaitingForAnswer},
                    new TurkcellStaticDataItem{ Id=82,Category="status", Label="Reddetme Hatası", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Initialized},
                    new TurkcellStaticDataItem{ Id=90,Category="status", Label="Kısmi Kabul Edildi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.PartialAcceptSent},
                    new TurkcellStaticDataItem{ Id=91,Category="status", Label="Kısmi Kabul Ediliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.WaitingForAnswer},
                    new TurkcellStaticDataItem{ Id=92,Category="status", Label="Kısmi Kabul Hatası", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Initialized}
                },
                ["InvoiceTipTypes"] = new List<TurkcellStaticDataItem> {
                        new TurkcellStaticDataItem{ Id=1 ,Category="tipType", Label="Satış"},
                        new TurkcellStaticDataItem{ Id=2 ,Category="tipType", Label="İade"},
                        new TurkcellStaticDataItem{ Id=3 ,Category="tipType", Label="İstisna"},
                        new TurkcellStaticDataItem{ Id=4 ,Category="tipType", Label="Özel Matrah"},
                        new TurkcellStaticDataItem{ Id=5 ,Category="tipType", Label="Tevkifat"},
                        new TurkcellStaticDataItem{ Id=6 ,Category="tipType", Label="Araç Tescil"},
                        new TurkcellStaticDataItem{ Id=7 ,Category="tipType", Label="İhraç Kayıtlı"},
                        new TurkcellStaticDataItem{ Id=8,Category="tipType", Label="SGK"},
                        new TurkcellStaticDataItem{ Id=17 ,Category="tipType", Label="Konaklama Vergisi"},
                        new TurkcellStaticDataItem{ Id=18 ,Category="tipType", Label="Şarj"},
                        new TurkcellStaticDataItem{ Id=19 ,Category="tipType", Label="Şarjanlık"},
                        new TurkcellStaticDataItem{ Id=20,Category="tipType", Label="Teknoloji Destek"}
                 },
                ["InvoiceTipTypes"] = new List<TurkcellStaticDataItem> {
                        new TurkcellStaticDataItem{ Id=1 ,Category="tipType", Label="Satış"},
                        new TurkcellStaticDataItem{ Id=2 ,Category="tipType", Label="İade"},
                        new TurkcellStaticDataItem{ Id=3 ,Category="tipType", Label="İstisna"},
                        new TurkcellStaticDataItem{ Id=4 ,Category="tipType", Label="Özel Matrah"},
                        new TurkcellStaticDataItem{ Id=5 ,Category="tipType", Label="Tevkifat"},
                        new TurkcellStaticDataItem{ Id=6 ,Category="tipType", Label="Araç Tescil"},
                        new TurkcellStaticDataItem{ Id=7 ,Category="tipType", Label="İhraç Kayıtlı"},
                        new TurkcellStaticDataItem{ Id=8,Category="tipType", Label="SGK"},
                        new TurkcellStaticDataItem{ Id=17 ,Category="tipType", Label="Konaklama Vergisi"},
                        new TurkcellStaticDataItem{ Id=18 ,Category="tipType", Label="Şarj"},
                        new TurkcellStaticDataItem{ Id=19 ,Category="tipType", Label="Şarjanlık"},
                        new TurkcellStaticDataItem{ Id=20,Category="tipType", Label="Teknoloji Destek"}
                 },
                ["invoiceProfile"] = new List<TurkcellStaticDataItem> {
                    new TurkcellStaticDataItem { Id=0,Category="Profile", Label="Temel", Name="Temel Fatura"},
                    new TurkcellStaticDataItem { Id=1,Category="Profile", Label="Ticari", Name="Ticari Fatura"},
                    new TurkcellStaticDataItem { Id=2,Category="Profile", Label="İhracat", Name="İhracat Fatura"},
                    new TurkcellStaticDataItem { Id=3,Category="Profile", Label="Yolcu Beraber", Name="Yolcu Beraber Fatura"},
                    new TurkcellStaticDataItem { Id=4,Category="Profile", Label="EArsiv", Name="EARSIVFATURA"},
                    new TurkcellStaticDataItem { Id=6,Category="Profile", Label="Hal Tipi Fatura", Name="Hal Tipi Fatura"},
                    new TurkcellStaticDataItem { Id=7,Category="Profile", Label="EARSIVBELGE", Name="EARSIVBELGE"},
                    new TurkcellStaticDataItem { Id=8,Category="Profile", Label="Standart Kodlu Fatura", Name="Standart Kodlu Fatura"},
                    new TurkcellStaticDataItem { Id=9,Category="Profile", Label="Kamu", Name="Kamu"},
                    new TurkcellStaticDataItem { Id=10,Category="Profile", Label="Enerji", Name="Enerji"},
                    new TurkcellStaticDataItem { Id=11,Category="Profile", Label="İlaç Tıbbi Cihaz", Name="İlaç Tıbbi Cihaz"}
                },
                ["eArchiveReportStatus"] = new List<TurkcellStaticDataItem> {                
                    new TurkcellStaticDataItem{ Id=0 ,Category="Status", Label="İşleniyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send },
                    new TurkcellStaticDataItem{ Id=1 ,Category="Status", Label="Gib'e Gönderim Bekliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Initialized},
                    new TurkcellStaticDataItem{ Id=2 ,Category="Status", Label="Hatalı", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Error},
                    new TurkcellStaticDataItem{ Id=3 ,Category="Status", Label="Arşivlendi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Pdf},
                    new TurkcellStaticDataItem{ Id=4 ,Category="Status", Label="Gib'e Gönderiliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                    new TurkcellStaticDataItem{ Id=5 ,Category="Status", Label="Bekliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Send},
                    new TurkcellStaticDataItem{ Id=6 ,Category="Status", Label="Gib'e Gönderim Hatası", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Error},
                    new TurkcellStaticDataItem{ Id=7 ,Category="Status", Label="Parçalandı", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.Initialized},
                    new TurkcellStaticDataItem{ Id=8,Category="Status", Label="Boş", EInvoiceStatusEnumValue= (int) EinvoiceStatusEnum.Initialized},
                    new TurkcellStaticDataItem{ Id=9,Category="Status", Label="Oluşturuldu", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.CanBeDeleted},
                    new TurkcellStaticDataItem{ Id=10,Category="Status", Label="Silindi", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.ArchiveDeleted},
                    new TurkcellStaticDataItem{ Id=11,Category="Status", Label="Gib'ten Cevap Bekliyor", EInvoiceStatusEnumValue= (int)EinvoiceStatusEnum.CanBeDeleted}
                    }
            };

    }
}
