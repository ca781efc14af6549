/*
 * Carries out e-invoice and e-archive operations against Kolaysoft SOAP services and maps their
 * replies into the program's own response types. Each call made directly on one of the three WCF
 * clients held by an instance runs inside an OperationContextScope on that client's channel.
 * SetAuthenticationHeader is called inside that scope, so the username and password from the
 * pharmacy settings go out as HTTP headers on that request. Operations that differ between
 * e-invoice and e-archive go through CreatePort, which builds a new port object for each call from
 * the invoice type. Failures are logged and then either returned as unsuccessful results or thrown
 * as EInvoiceException, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Entegration.EFaturaEntegrasyon.Services;
using RALSAREL.Entegration.EFaturaEntegrasyon.Services.Kolaysoft;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RALSAREL.Common.StaticData.Ayarlar;
using System.ServiceModel.Description;
using RALSAREL.Common.Objects.Logs;
using System.Reflection;
using RALSAREL.Entegration.EFaturaEntegrasyon.InvoiceService;
using RALSAREL.Entegration.EFaturaEntegrasyon.QueryDocumentService;
using RALSAREL.Entegration.EFaturaEntegrasyon.UserService;
using RALSAREL.Entegration.EFaturaEntegrasyon.Enums;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// E İnvoice Service
    /// </summary>
    class EInvoiceKolaySoftService : EInvoiceService
    {

        /// <summary>
        /// Static, so every instance shares it; it records failed or non-success service replies.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        // Kolaysoft servis sinifi ilkleme
        InvoiceWSClient invoiceClient = new InvoiceWSClient();
        /// <summary>
        /// Used for taxpayer lookups (QueryUsers, GetPKList). invoiceClient serves the alias list,
        /// credit, flag, application response and preview calls.
        /// </summary>
        QueryDocumentWSClient queryClient = new QueryDocumentWSClient();
        /// <summary>
        /// Used only by MusteriGetir for customer details.
        /// </summary>
        UserServiceWSClient userServiceClient = new UserServiceWSClient();
        /// <summary>
        /// Reply code that GetCreditCount, SendAppResponse and PreviewInvoice treat as success;
        /// MarkEInvoice compares against its own literal instead.
        /// </summary>
        private const string EinvoiceServiceResponseSuccess = "000";
        private const string SorguMinKayitNo = "1";
        private const string SorguTipiFatura = "1";
        /// <summary>
        /// Writes into OperationContext.Current, so it must be called inside an open
        /// OperationContextScope. The headers then go on the call made in that same scope, and any
        /// HttpRequestMessageProperty set earlier in that context is replaced.
        /// </summary>
        private static void SetAuthenticationHeader()
        {
            //Kolaysoftu sudanla sen kimsin...
            HttpRequestMessageProperty httpRequestMessage = new HttpRequestMessageProperty();
            httpRequestMessage.Headers.Add("Username", EczaneAyarlari.Ayarlar.efatura_kullanici_adi);
            httpRequestMessage.Headers.Add("Password", EczaneAyarlari.Ayarlar.efatura_kullanici_sifre);

            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestMessage;
        }


        /// <summary>
        /// Returns a new port object on each call: the e-archive port when the flag is true, the
        /// e-invoice port otherwise. The port's state is not shared between calls.
        /// </summary>
        private static AbstractKolaysoftServicePort CreatePort(bool isEArchive)
        {
            AbstractKolaysoftServicePort kolaysoftService;

            if (isEArchive)
            {
                kolaysoftService = new KolaysoftEArchivePort();
            }
            else
            {
                kolaysoftService = new KolaysoftEInvoicePort();
            }

            return kolaysoftService;


        }

        /// <summary>
        /// Send Invoice
        /// </summary>
        protected override EInvoiceStatus Send(EInvoice eFatura, string destinationUrn)
        {

            // The invoice date is sent as yyyy-MM-dd with no time part, and the source URN always
            // comes from settings rather than from the invoice.
            return CreatePort(eFatura.isEArchive()).CallSendInvoice(eFatura.DocumentID, eFatura.UUID, eFatura.ToEInvoiceXML(), eFatura.InvoinceDate.ToString("yyyy-MM-dd"), EczaneAyarlari.Ayarlar.efatura_source_urn, destinationUrn);
        }

        /// <summary>
        /// Update
        /// </summary>
        protected override EInvoiceStatus Update(EInvoice eFatura, string destinationUrn)
        {
            // Takes the same arguments as Send, in the same order and format, but calls the port's
            // update operation.
            return CreatePort(eFatura.isEArchive()).CallUpdateInvoice(eFatura.DocumentID, eFatura.UUID, eFatura.ToEInvoiceXML(), eFatura.InvoinceDate.ToString("yyyy-MM-dd"), EczaneAyarlari.Ayarlar.efatura_source_urn, destinationUrn);
        }

        public override int GetLastInvoiceId(EFaturaTuru efaturaTuru, string prefix, int year)
        {
            // Only EARSIV selects the e-archive port; every other invoice type uses the e-invoice
            // port.
            var kolaysoft = CreatePort(efaturaTuru.Equals(EFaturaTuru.EARSIV));

            // Takes everything after the first seven characters of the returned string as the
            // number, so for "ABC2017000000042" it parses "000000042" as 42; a string of seven
            // characters or fewer makes Substring throw. No invoice yet (null) gives 0.
            var lastInvoiceId = kolaysoft.GetLastInvoiceIdAndDate(EczaneAyarlari.Ayarlar.efatura_vkn, prefix + year);
            return lastInvoiceId == null ? 0 : int.Parse(lastInvoiceId.Substring(7));


        }
        /// <summary>
        /// GetCustomerGBList servisinden ResponseUser[] döndügü icin ben ezildim..
        /// </summary>
        /// <retval>InvoiceService.ResponseUser[]</retval>
        private InvoiceService.ResponseUser[] CallGetCustomerGBList()
        {
            using (OperationContextScope scope = new OperationContextScope(invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();
                InvoiceService.UserQueryResponse userQuery = this.invoiceClient.getCustomerGBList();
                // Any non-zero queryState counts as failure. The code and explanation are logged,
                // and the explanation is thrown, so callers never get the user array from a failed
                // query.
                if (userQuery.queryState != 0)
                {
                    log.Error("Gönderici etiketi alınırlen bir hata ile karşılaşıldı. Hata Kodu: {0}, Hata Mesajı: {1}", userQuery.queryState, userQuery.stateExplanation);
                    throw new EInvoiceException("Gönderici etiketi alınırlen bir hata ile karşılaşıldı. Hata Mesajı: " + userQuery.stateExplanation);
                }

                // The array is returned exactly as the service gave it; GetCustomerInfo reads its
                // first element.
                return userQuery.users;
            }
        }

        /// <summary>
        /// Mükellef mi
        /// </summary>
        public override bool IsEInvoiceUser(string vknTckn)
        {
            using (OperationContextScope scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();
                QueryDocumentService.UserQueryResponse userQuery = this.queryClient.QueryUsers("", "", vknTckn);
                // Returns true only when the query succeeded and found at least one user. A
                // successful query with zero users is logged as an error and returns false, the
                // same as a failed query, so callers cannot tell the two apart.
                if (userQuery.queryState == 0 && userQuery.userCount > 0)
                {
                    return userQuery.userCount > 0;
                }

                log.Error("[QueryUsers] - E-Fatura mükellef sorgulamasında hata gerçekleşti.");
                return false;
            }
        }

        /// <summary>
        /// Get Pk List
        /// </summary>
        /// <returns>PK List</returns>
        public override List<String> GetEInvoiceAliasList(string vknTckn)
        {
            using (OperationContextScope scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();
                QueryDocumentService.UserQueryResponse userQuery = this.queryClient.GetPKList(vknTckn);
                // Returns each user's alias (etiket) in the order the service sent them. A null
                // response, a null user list or an empty list all give null rather than an empty
                // list.
                if (userQuery != null && userQuery.users != null && userQuery.users.Any())
                {
                    return userQuery.users.Select(x => x.etiket).ToList();
                }
            }

            return null;
        }


        /// <summary>
        /// Müsteri Bilgileri
        /// </summary>
        /// <retval>musteriPayload</retval>
        private musteriPayload MusteriGetir(string vknTckn)
        {



            // Three outcomes. A payload sets EFaturaConnectionAktif to true and is returned. Error
            // messages set it to false and are thrown, joined one per line. Anything else also
            // sets it to false and throws a not-found error. The flag therefore reflects the last
            // lookup.
            using (OperationContextScope scope = new OperationContextScope(this.userServiceClient.InnerChannel))
            {
                SetAuthenticationHeader();
                UserService.musteriDto musteriPayload = this.userServiceClient.musteriGetir(vknTckn);
                if (musteriPayload != null && musteriPayload.musteriPayload != null)
                {
                    //Bağlantı doğru
                    EFaturaConnectionAktif = true;
                    return musteriPayload.musteriPayload;
                }
                else if (musteriPayload != null && musteriPayload.hataMesaji != null && musteriPayload.hataMesaji.Any())
                {
                    EFaturaConnectionAktif = false;
                    throw new EInvoiceException(string.Join(Environment.NewLine, musteriPayload.hataMesaji));
                }

                EFaturaConnectionAktif = false;
                throw new EInvoiceException(vknTckn + " için kullanıcı bulunamadı");
            }
        }

        public override RALSARELCustomerInfoResponse GetCustomerInfo(string vknTckn)
        {
            // The calls run on a separate, newly created service instance. MusteriGetir throws
            // when no customer is found, so no partial response is ever built.
            var kolaysoftService = new EInvoiceKolaySoftService();
            var customerData = kolaysoftService.MusteriGetir(vknTckn);
            var CustomerGBList = kolaysoftService.CallGetCustomerGBList();

            RALSARELCustomerInfoResponse customerInfo = new RALSARELCustomerInfoResponse();
            customerInfo.sorumluAd = customerData.sorumluAd;
            customerInfo.sorumluEPosta = customerData.sorumluEPosta;
            customerInfo.ticaretSicilNo = customerData.ticaretSicilNo;
            customerInfo.sorumluSoyad = customerData.sorumluSoyad;
            customerInfo.vergiDairesi = customerData.vergiDairesi;
            // The source URN is the first alias in the sender list the service returned.
            customerInfo.sourceUrn = CustomerGBList[0].etiket;
            // The prefix lists are filled last, from both the e-invoice and the e-archive ports.
            SetPrefixList(customerInfo);
            return customerInfo;

        }

        private void SetPrefixList(RALSARELCustomerInfoResponse customerInfo)
        {
            // With i fixed at 0, the first port below is the e-invoice port (flag false) and the
            // second is the e-archive port (flag true).
            int i = 0;
            var eFaturaKolaysoftService = CreatePort(i != 0);
            var eArsivKolaysoftService = CreatePort(i == 0);

            var eFaturaPrefixList = eFaturaKolaysoftService.CallGetPrefixList();
            var eArsivPrefixList = eArsivKolaysoftService.CallGetPrefixList();

            // Each prefix is added with the same string as both its key and its value.
            eFaturaPrefixList.ForEach(prefix =>
            {
                customerInfo.EFaturaPrefixList.Add(prefix, prefix);
                return;
            });
            eArsivPrefixList.ForEach(prefix =>
            {
                customerInfo.EArsivPrefixList.Add(prefix, prefix);
                return;
            });

        }

        ///<inheritDoc>
        public override int GetCreditCount()
        {
            // A VKN in settings is required. An empty one throws before any service call is made.
            if (string.IsNullOrEmpty(EczaneAyarlari.Ayarlar.efatura_vkn))
            {
                throw new EInvoiceException(" İlgili tckn/vkn boş olamaz.");
            }

            // Starting from a new CreditInfo means a non-success code still gives a result: the
            // remainCredit of this fresh object, not the service's reply. The code and explanation
            // go to the log at Info level only.
            var creditInfo = new CreditInfo();
            using (OperationContextScope scope = new OperationContextScope(this.invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();
                CreditInfo invoiceCreditInfo = this.invoiceClient.getCustomerCreditCount(EczaneAyarlari.Ayarlar.efatura_vkn);
                if (invoiceCreditInfo.code.Equals(EinvoiceServiceResponseSuccess))
                {
                    creditInfo = invoiceCreditInfo;
                }
                else
                {
                    log.Info("GetCustomerCreditCount Sonucu: " + invoiceCreditInfo.code + "-" + invoiceCreditInfo.explanation);
                }
            }
            // remainCredit is narrowed to int by an explicit cast.
            return (int)creditInfo.remainCredit;

        }

        public override EInvoiceServiceReponse MarkEInvoice(List<string> eInvoiceUuidList, EFaturaYonu direction, EFaturaIsaret readValue)
        {
            using (OperationContextScope scope = new OperationContextScope(this.invoiceClient.InnerChannel))
            {
                EInvoiceServiceReponse hataDonusu = new EInvoiceServiceReponse();
                SetAuthenticationHeader();
                // There is one setDocumentFlag call per UUID, all sharing one scope and one
                // header. The response fields are overwritten on every pass, so the result
                // reflects only the last UUID, and earlier failures show up only in the log. An
                // empty list makes no call and returns a new, unfilled response.
                foreach (var uuid in eInvoiceUuidList)
                {
                    var flag = new flagSetter();
                    flag.document_direction = direction.ToString();
                    flag.document_uuid = uuid;
                    // The flag name is always OKUNDU. readValue supplies its integer value and
                    // direction its enum member name.
                    flag.flag_name = EFaturaKolaysoftEnum.EFaturaFlag.OKUNDU.ToString();
                    flag.flag_value = (int)readValue;
                    var response = this.invoiceClient.setDocumentFlag(flag);
                    // Here success means the code equals "0", not the "000" constant used by the
                    // other methods.
                    hataDonusu.success = response.code.Equals("0");
                    hataDonusu.statusCode = response.code;
                    hataDonusu.status = response.cause;
                    hataDonusu.statusDesc = response.explanation;
                    if (!hataDonusu.success)
                    {
                        log.Error("SetDocumentFlag Sonucu: " + response.code + "-" + response.explanation);
                    }


                }
                return hataDonusu;
            }
        }

        /// <summary>
        /// Uygulama Yanıtı Gönder
        /// </summary>
        protected override EInvoiceServiceReponse SendAppResponse(string uuid, EFaturaTicariIslemTuru islemDurum)
        {
            using (OperationContextScope scope = new OperationContextScope(this.invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();
                // The transaction state is sent as its enum member name.
                var response = this.invoiceClient.sendAppResponse(uuid, islemDurum.ToString(), "");
                var hataDonusu = new EInvoiceServiceReponse()
                {
                    success = response.code.Equals(EinvoiceServiceResponseSuccess),
                    statusCode = response.code,
                    status = response.cause,
                    statusDesc = response.explanation

                };
                // A failure is logged at Info level and returned in the response rather than
                // thrown.
                if (!hataDonusu.success)
                {
                    log.Info("SendAppResponse Sonucu: " + response.code + "-" + response.explanation);
                }
                return hataDonusu;

            }

        }

        /// <summary>
        /// Taslak Fatura Önizleme
        /// </summary>
        public override RALSARELPreviewResponse PreviewInvoice(EInvoice eFatura, EFaturaIcerikTipi previewType, string destinationUrn)
        {
            using (OperationContextScope scope = new OperationContextScope(this.invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();
                RALSARELPreviewResponse previewResponse = new RALSARELPreviewResponse();
                // The draft invoice is serialised with ToEInvoiceXML, and the preview type is sent
                // as its enum member name.
                var response = this.invoiceClient.GetDraftDocumentPreview(eFatura.ToEInvoiceXML(), previewType.ToString(), true);
                previewResponse.success = response.code.Equals(EinvoiceServiceResponseSuccess);
                previewResponse.statusCode = response.code;
                previewResponse.status = response.cause;
                previewResponse.statusDesc = response.explanation;
                // The content is copied whether or not the call succeeded, so callers must check
                // success before using it.
                previewResponse.previewContent = response.content;
                if (!previewResponse.success)
                {
                    log.Error("PreviewInvoice Sonucu: " + response.code + "-" + response.explanation);
                }
                return previewResponse;

            }

        }

        /// <summary>
        /// Fatura İptal
        /// </summary>
        public override EInvoiceStatus CancelInvoice(EFaturaTuru efaturaTuru, string uuid)
        {

            // The port is chosen by invoice type; the cancellation itself is handled inside the
            // port.
            return CreatePort(efaturaTuru.Equals(EFaturaTuru.EARSIV)).CancelInvoice(uuid);
        }


        public override EInvoiceStatus GetInvoiceStatus(EFaturaTuru eFaturaTuru, EFaturaYonu eFaturaYonu, string UUID)
        {

            var kolaysoft = CreatePort(eFaturaTuru.Equals(EFaturaTuru.EARSIV));

            //Zaten tek tek atacagımız için count 1den buyuk olmamalı

            var ralsarelResponseDocument = kolaysoft.QueryOutboxDocument("Document_UUID", UUID, "NONE").FirstOrDefault() ??
                                      kolaysoft.QueryInboxDocument("Document_UUID", UUID, "NONE").FirstOrDefault();
            // The outbox is searched by UUID first, and the inbox only when the outbox has no
            // match. A document that is found but has no status is handled the same as no
            // document.
            var invoiceStatus = ralsarelResponseDocument?.InvoiceStatus;
            if (invoiceStatus == null)
            {
                // A missing status is replaced by a NoResponse status with empty texts, and the
                // UUID is logged.
                invoiceStatus = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.NoResponse, "", "");
                log.Error("[GetInvoiceStatus] - " + UUID + "'li faturanın durumuna ulaşılamadı.");

            }

            return invoiceStatus;
        }

        public override List<RalsarelResponseDocument> GetInvoiceList(EInvoiceQueryRequest queryRequest)
        {

            AbstractKolaysoftServicePort kolaysoft = CreatePort(queryRequest.InvoiceType.Equals(EFaturaTuru.EARSIV));
            List<RalsarelResponseDocument> ralsarelResponseDocuments = new List<RalsarelResponseDocument>();

            // A document ID, when given, takes precedence over the date range. Invoice-date
            // queries send dates as yyyy-MM-dd, while received-date queries send full yyyy-MM-dd
            // HH:mm:ss timestamps. A direction or date type that matches no branch leaves the
            // empty list created above.
            if (queryRequest.Direction.Equals(EFaturaYonu.GIDEN))
            {
                if (!string.IsNullOrEmpty(queryRequest.DocumentId))
                {
                    ralsarelResponseDocuments = kolaysoft.QueryOutboxDocument("Document_ID", queryRequest.DocumentId, "NONE");
                }
                else if (queryRequest.DateType.Equals(EFaturaTarihTuru.FaturaTarihi))
                {
                    ralsarelResponseDocuments = kolaysoft.QueryOutboxDocumentWithDocumentDate(queryRequest.StartDate.ToString("yyyy-MM-dd"), queryRequest.EndDate.ToString("yyyy-MM-dd"), "1", EFaturaEntegratorSorguDurum.ALL.ToString(), EFaturaIcerikTipi.NONE.ToString(), "1");
                }
                else if (queryRequest.DateType.Equals(EFaturaTarihTuru.AlinmaTarihi))
                {
                    ralsarelResponseDocuments = kolaysoft.QueryOutboxDocumentWithReceivedDate(queryRequest.StartDate.ToString("yyyy-MM-dd HH:mm:ss"), queryRequest.EndDate.ToString("yyyy-MM-dd HH:mm:ss"), "1", EFaturaEntegratorSorguDurum.ALL.ToString(), EFaturaIcerikTipi.NONE.ToString(), "1");
                }
            }
            else if (queryRequest.Direction.Equals(EFaturaYonu.GELEN))
            {
                if (!string.IsNullOrEmpty(queryRequest.DocumentId))
                {
                    ralsarelResponseDocuments = kolaysoft.QueryInboxDocument("Document_ID", queryRequest.DocumentId, "NONE");
                }
                else if (queryRequest.DateType.Equals(EFaturaTarihTuru.FaturaTarihi))
                {
                    // Inbox date queries also pass an ALL record-state filter that the outbox
                    // queries do not take.
                    ralsarelResponseDocuments = kolaysoft.QueryInboxDocumentWithDocumentDate(queryRequest.StartDate.ToString("yyyy-MM-dd"), queryRequest.EndDate.ToString("yyyy-MM-dd"), "1", EFaturaEntegratorSorguDurum.ALL.ToString(), EFaturaIcerikTipi.NONE.ToString(), EFaturaKayitDurum.ALL.ToString(), "1");
                }
                else if (queryRequest.DateType.Equals(EFaturaTarihTuru.AlinmaTarihi))
                {
                    ralsarelResponseDocuments = kolaysoft.QueryInboxDocumentWithReceivedDate(queryRequest.StartDate.ToString("yyyy-MM-dd HH:mm:ss"), queryRequest.EndDate.ToString("yyyy-MM-dd HH:mm:ss"), "1", EFaturaEntegratorSorguDurum.ALL.ToString(), EFaturaIcerikTipi.NONE.ToString(), EFaturaKayitDurum.ALL.ToString(), "1");
                }
            }

            return ralsarelResponseDocuments;

        }

        public override RalsarelResponseDocument GetOutboundInvoice(EFaturaTuru eFaturaTuru, string documentID, EFaturaIcerikTipi contentType)
        {
            var kolaysoft = CreatePort(eFaturaTuru.Equals(EFaturaTuru.EARSIV));
            // Searches the outbox only, by Document_ID rather than UUID, and returns the first
            // match or null.
            return kolaysoft.QueryOutboxDocument("Document_ID", documentID, contentType.ToString()).FirstOrDefault();
        }

        public override RalsarelResponseDocument GetInvoice(EFaturaTuru eFaturaTuru, EFaturaYonu efaturaYonu, string UUID, EFaturaIcerikTipi contentType)
        {
            var kolaysoft = CreatePort(eFaturaTuru.Equals(EFaturaTuru.EARSIV));
            // Any direction other than GIDEN searches the inbox.
            if (efaturaYonu.Equals(EFaturaYonu.GIDEN))
            {
                return kolaysoft.QueryOutboxDocument("Document_UUID", UUID, contentType.ToString()).FirstOrDefault();
            }
            else
            {
                return kolaysoft.QueryInboxDocument("Document_UUID", UUID, contentType.ToString()).FirstOrDefault();

            }
        }
    }
}
