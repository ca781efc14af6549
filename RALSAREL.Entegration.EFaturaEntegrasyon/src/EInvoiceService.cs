/*
 * Abstract base for e-invoice provider clients, with a static factory that picks and caches one
 * concrete service per provider code from the pharmacy settings. Send, update and
 * application-response calls first record a pending item in the instance's InvoiceQueue, then
 * delegate to a provider-specific protected method. Because the item is queued first, it exists
 * even if the provider call throws. CheckInvoice runs before send and update. Cancel, query,
 * preview, credit and user lookups are left entirely to subclasses.
 */
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using System;
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public abstract class EInvoiceService : Services.IEInvoiceService
    {
        #region Singleton Design Pattern
        /// <summary>
        /// Instances are cached in Services, so each provider keeps one queue until ClearInstance
        /// drops it.
        /// </summary>
        public readonly Models.EInvoiceQueue InvoiceQueue = new Models.EInvoiceQueue();
        protected EInvoiceService() { }
        /// <summary>
        /// Keyed by the efatura_firma setting; entries stay until ClearInstance empties the map.
        /// </summary>
        protected static Dictionary<int, EInvoiceService> Services = new Dictionary<int, EInvoiceService>();

        public static EInvoiceService InvoiceService
        {
            // Reads the setting on every access, so changing efatura_firma switches to another
            // cached or newly built service.
            get { return Instance(); }
        }

        /// <summary>
        /// Drops every cached service and its queue; the next InvoiceService access builds a fresh
        /// instance for the current setting.
        /// </summary>
        public static void ClearInstance()
        {
            Services.Clear();
        }
        #endregion

        #region Factory
        /// <summary>
        /// On a cache miss, the three known provider codes each create, store and return their
        /// subclass. For example, with the Edm code set and an empty cache, an EInvoiceEDMService
        /// is added and returned, and later calls return that same object. Any other code returns
        /// null and caches nothing.
        /// </summary>
        private static EInvoiceService Instance()
        {
            if (Services.ContainsKey(EczaneAyarlari.Ayarlar.efatura_firma))
            {
                return Services[EczaneAyarlari.Ayarlar.efatura_firma];
            }
            else if (EczaneAyarlari.Ayarlar.efatura_firma.Equals(RALSAREL.Common.StaticData.Tipler.EFaturaKolaysoft))
            {
                Services.Add(EczaneAyarlari.Ayarlar.efatura_firma, new EInvoiceKolaySoftService());
                return Services[EczaneAyarlari.Ayarlar.efatura_firma];
            }
            else if (EczaneAyarlari.Ayarlar.efatura_firma.Equals(RALSAREL.Common.StaticData.Tipler.EFaturaEdm))
            {
                Services.Add(EczaneAyarlari.Ayarlar.efatura_firma, new Services.EInvoiceEDMService());
                return Services[EczaneAyarlari.Ayarlar.efatura_firma];
            }
            else if (EczaneAyarlari.Ayarlar.efatura_firma.Equals(RALSAREL.Common.StaticData.Tipler.EFaturaTurkcell))
            {
                Services.Add(EczaneAyarlari.Ayarlar.efatura_firma, new Services.EInvoiceTurkcellService());
                return Services[EczaneAyarlari.Ayarlar.efatura_firma];
            }
            return null;
        }
        #endregion
        public static bool EFaturaConnectionAktif = false;

        /// <summary>
        /// Checks apply only when destinationUrn is null or empty. A non-e-archive invoice then
        /// fails, and an e-archive invoice sent electronically needs a customer e-mail.
        /// </summary>
        protected void CheckInvoice(EInvoice eFatura, string destinationUrn)
        {
            if (string.IsNullOrEmpty(destinationUrn))
            {
                if (!eFatura.isEArchive()) throw new EInvoiceException(" İlgili tckn/vkn için gönderici etiketi boş olamaz.");
                if (eFatura.GonderimTuru == Models.EArsivGonderimTuru.ELEKTRONIK && string.IsNullOrEmpty(eFatura.CustomerInfo.ElectronicMail))
                {
                    throw new EInvoiceException("Elektronik e-arşiv faturasında e-posta adresi boş olamaz.");
                }
            }
        }

        public abstract Models.EInvoiceStatus CancelInvoice(EFaturaTuru efaturaTuru, string UUID);
        protected abstract Models.EInvoiceStatus Send(EInvoice eFatura, string destinationUrn);

        /// <summary>
        /// Validation runs before queueing, so a rejected invoice never enters the queue. The item
        /// is marked Isleniyor before Send runs.
        /// </summary>
        public Models.EInvoiceStatus SendInvoice(EInvoice eFatura, string destinationUrn)
        {
            CheckInvoice(eFatura, destinationUrn);
            InvoiceQueue.AddToWaitingInvoiceQueue(new Models.EInvoiceQueueItem()
            {
                ItemType = Models.EInvoiceQueueItemType.Send,
                FaturaTuru = eFatura.GetEFaturaTuru(),
                FaturaYonu = eFatura.GetDirection(),
                FaturaUuid = eFatura.UUID,
                FaturaNo = eFatura.DocumentID,
                FaturaDurumu = Models.EInvoiceStatus.GenerateInvoiceStatus(Models.EInvoiceStatusEnum.Isleniyor, "", "")
            });
            return Send(eFatura, destinationUrn);
        }
        protected abstract Models.EInvoiceStatus Update(EInvoice eFatura, string destinationUrn);

        /// <summary>
        /// Same validation and queue record as SendInvoice, including the Send item type, before
        /// delegating to Update.
        /// </summary>
        public Models.EInvoiceStatus UpdateInvoice(EInvoice eFatura, string destinationUrn)
        {
            CheckInvoice(eFatura, destinationUrn);
            InvoiceQueue.AddToWaitingInvoiceQueue(new Models.EInvoiceQueueItem()
            {
                ItemType = Models.EInvoiceQueueItemType.Send,
                FaturaTuru = eFatura.GetEFaturaTuru(),
                FaturaYonu = eFatura.GetDirection(),
                FaturaUuid = eFatura.UUID,
                FaturaNo = eFatura.DocumentID,
                FaturaDurumu = Models.EInvoiceStatus.GenerateInvoiceStatus(Models.EInvoiceStatusEnum.Isleniyor, "", "")
            });
            return Update(eFatura, destinationUrn);
        }
        public abstract RALSARELPreviewResponse PreviewInvoice(EInvoice eFatura, EFaturaIcerikTipi previewType, String destinationUrn);
        public abstract List<RalsarelResponseDocument> GetInvoiceList(Services.EInvoiceQueryRequest queryRequest);
        public abstract RalsarelResponseDocument GetOutboundInvoice(EFaturaTuru eFaturaTuru, string documentID, EFaturaIcerikTipi type);
        public abstract RalsarelResponseDocument GetInvoice(EFaturaTuru eFaturaTuru, EFaturaYonu efaturaYonu, string UUID, EFaturaIcerikTipi contentType);
        public abstract Models.EInvoiceStatus GetInvoiceStatus(EFaturaTuru eFaturaTuru, EFaturaYonu eFaturaYonu = EFaturaYonu.HEPSI, string UUID = "");

        /// <summary>
        /// Queues a Respond item using id as the invoice number, with no validation step.
        /// SendAppResponse then receives only the uuid and transaction type.
        /// </summary>
        public EInvoiceServiceReponse SendEInvoiceResponse(string id, string uuid, EFaturaTicariIslemTuru islemTuru)
        {
            InvoiceQueue.AddToWaitingInvoiceQueue(new Models.EInvoiceQueueItem()
            {
                ItemType = Models.EInvoiceQueueItemType.Respond,
                FaturaNo = id,
                FaturaUuid = uuid,
                FaturaTicariIslemTuru = islemTuru,
                FaturaDurumu = Models.EInvoiceStatus.GenerateInvoiceStatus(Models.EInvoiceStatusEnum.SistemYanitiIletiliyor, "", ""),
                FaturaTuru = EFaturaTuru.EFATURA
            });
            return SendAppResponse(uuid, islemTuru);
        }
        protected abstract EInvoiceServiceReponse SendAppResponse(string uuid, EFaturaTicariIslemTuru islemTuru);

        public abstract int GetLastInvoiceId(EFaturaTuru efaturaTuru, string prefix, int year);

        public abstract List<string> GetEInvoiceAliasList(string vknTckn);

        public abstract bool IsEInvoiceUser(string vknTckn);

        public abstract int GetCreditCount();

        public abstract RALSARELCustomerInfoResponse GetCustomerInfo(string vkn);

        public abstract EInvoiceServiceReponse MarkEInvoice(List<string> eInvoiceUuidList, EFaturaYonu direction, EFaturaIsaret okumaDurum);
    }
}
