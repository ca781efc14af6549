/*
 * Connects the generic e-invoice service contract to a REST back end, all of it reached through
 * one TurkcellRestService instance. It handles sending and updating UBL invoices, deleting
 * e-archive drafts, listing, status checks, content download, read marks, application responses
 * and alias and user lookups. A list query turns an EInvoiceQueryRequest into
 * TurkcellDynamicFilter objects, serializes them with FilterQueryBuilder and fetches every page
 * through one of three paging helpers. Each item is then mapped to a RalsarelResponseDocument.
 * Each mapped item also calls GetInvoiceStatus, so a listing of n items makes n extra status
 * requests. Outgoing e-invoice lookups also append drafts fetched by a separate status=0 query,
 * and the last invoice number for a prefix is found by parsing the numeric suffix of every
 * matching number.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Encryption;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using static RALSAREL.Entegration.EFaturaEntegrasyon.Enums.EFaturaKolaysoftEnum;
using RALSAREL.Entegration.EFaturaEntegrasyon.Extentions;
using RALSAREL.Entegration.EFaturaEntegrasyon.InvoiceService;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Entegration.EFaturaEntegrasyon.Services.Turkcell;
using RALSAREL.Entegration.EFaturaTurkcell.Model.Dictionary;
using RALSAREL.Entegration.EFaturaTurkcell.Model.Request;
using RALSAREL.Entegration.EFaturaTurkcell.Model.Response;
using RALSAREL.Entegration.EFaturaTurkcell.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services
{
    internal class EInvoiceTurkcellService : EInvoiceService
    {
        /// <summary>
        /// Every remote call in this class goes through this one instance, which is created when
        /// the service object is constructed; replacing it swaps the back end for every method at
        /// once.
        /// </summary>
        public TurkcellRestService TurkcellRestService = new TurkcellRestService();

        /// <summary>
        /// Logger shared by the class and named after the declaring type; it records operations
        /// that are not supported, missing status responses and failed read marks.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Page size sent with every list request; the paging helpers also stop when a page returns
        /// fewer items than this, so changing it changes both the request and the stop test.
        /// </summary>
        private const int PageSize = 250;
        /// <summary>
        /// Used as the lower bound with the 'büyüktür' (greater than) operator, so list filters ask
        /// for items with Status 20 and above; the draft queries leave this filter out.
        /// </summary>
        private const int StatusValue = 19; // >19 daha sonrası için
        /// <summary>
        /// AppType filter and upload value for outgoing e-invoices; Send and Update pick it when
        /// the invoice type is EFATURA.
        /// </summary>
        private const int AppTypeOutgoingDefault = 1; // Varsayılan uygulama türü: Giden
        /// <summary>
        /// AppType value for e-archive invoices, used in e-archive filters and for every upload
        /// whose type is not EFATURA.
        /// </summary>
        private const int AppTypeEArchiveDefault = 2; // Varsayılan uygulama türü: E-Arşiv

        /// <summary>
        /// Only e-archive documents can be removed here, by deleting the draft with the given UUID.
        /// For EFATURA the not-supported exception is thrown and caught below, so the caller gets a
        /// GonderimHata status carrying the message instead of an exception; an EInvoiceException
        /// raised from service warnings is not caught and reaches the caller.
        /// </summary>
        public override EInvoiceStatus CancelInvoice(EFaturaTuru efaturaTuru, string UUID)
        {
            try
            {
                if (efaturaTuru.Equals(EFaturaTuru.EFATURA))
                {
                    Log.Error("[EInvoiceTurkcellService] CancelInvoice Silme işlemi başarısız ,\nEFatura Silme servisi Turkcell E-Fatura Servisleri tarafından desteklenmemektedir.\nLütfen Turkcell destek ekibine iletiniz.");
                    throw new EInvoiceNotSupportedException("Silme işlemi başarısız ,\nEFatura Silme servisi Turkcell E-Fatura Servisleri tarafından desteklenmemektedir.\nLütfen Turkcell destek ekibine iletiniz.");
                }

                // The delete endpoint takes a list of ids; a one-element list deletes just this
                // UUID.
                TurkcellEArsivSilRequest Request = new TurkcellEArsivSilRequest
                {
                    Ids = new List<string> { UUID }
                };

                // Reached only for types other than EFATURA, since the EFATURA branch has already
                // thrown.
                var result = TurkcellRestService.EArsivTaslakSil(Request);

                // Any warning in the response counts as failure; a null result or an empty warning
                // list falls through to IptalEdildi.
                if (result != null && result.uyarı?.Count() > 0)
                {
                    throw new EInvoiceException(string.Join(", ", result.uyarı));
                }

                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.IptalEdildi);
            }
            catch (EInvoiceNotSupportedException ex)
            {
                // Only the not-supported case is turned into a status; every other exception
                // propagates to the caller.
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimHata, statusDesc: ex.Message);
            }
        }

        /// <summary>
        /// No remote call is made: the method logs and throws on every call, so callers must be
        /// ready to catch EInvoiceNotSupportedException.
        /// </summary>
        public override int GetCreditCount()
        {
            Log.Error("[EInvoiceTurkcellService] GetCreditCount Kalan bakiye bilgisine ulaşılamamaktadir,\nservis Turkcell E-Fatura Servisleri tarafından geliştirilmektedir.\nLütfen Turkcell destek ekibine iletiniz.");
            throw new EInvoiceNotSupportedException("Kalan bakiye bilgisine ulaşılamamaktadir,\nservis Turkcell E-Fatura Servisleri tarafından geliştirilmektedir.\nLütfen Turkcell destek ekibine iletiniz.");
        }

        /// <summary>
        /// Copies the account's name, surname, e-mail, register number, tax office and sender box
        /// into the response, then fills the prefix lists from a separate prefix request.
        /// </summary>
        public override RALSARELCustomerInfoResponse GetCustomerInfo(string vkn)
        {
            var customerInfo = TurkcellRestService.GetCustomerInfo();

            var response = new RALSARELCustomerInfoResponse
            {
                sorumluAd = customerInfo.Name,
                sorumluEPosta = customerInfo.EmailAddress,
                ticaretSicilNo = customerInfo.RegisterNumber,
                sorumluSoyad = customerInfo.Surname,
                vergiDairesi = customerInfo.TaxOffice,
                sourceUrn = customerInfo.Senderbox,
            };
            // Must run after the response object exists, because it adds entries to that
            // response's EFaturaPrefixList and EArsivPrefixList.
            SetPrefixList(response);


            // Set only after both remote calls returned without throwing, so the inherited
            // connection flag marks a completed round trip.
            EFaturaConnectionAktif = true;
            return response;
        }

        /// <summary>
        /// Returns the non-empty alias values for a tax or identity number. An empty input throws,
        /// and so does a null or empty alias result, but a result whose values are all blank
        /// returns an empty list.
        /// </summary>
        public override List<string> GetEInvoiceAliasList(string vknTckn)
        {

            var eInvoiceAlias = new List<string>();

            #region Gönderilecek Request Bilgileri

            if (string.IsNullOrEmpty(vknTckn))
            {
                throw new Exception(" TCKN, VKN boş olamaz.");
            }

            #endregion

            // Alias text is read from the Value of each returned entry.
            var result = TurkcellRestService.GetUserAliases(vknTckn);

            if (result == null || result.Count() == 0)
            {
                throw new Exception("Kullanıcı posta bilgisi bulunamadı.");
            }

            foreach (var alias in result)
            {
                // Blank values are skipped rather than added, so the returned list can be shorter
                // than the service result.
                if (!string.IsNullOrEmpty(alias.Value))
                {
                    eInvoiceAlias.Add(alias.Value);
                }
            }

            return eInvoiceAlias;
        }

        /// <summary>
        /// Wraps the raw content bytes with the UUID; no status or document number is filled in,
        /// and documentContent is null when the service returned neither bytes nor text.
        /// </summary>
        public override RalsarelResponseDocument GetInvoice(EFaturaTuru eFaturaTuru, EFaturaYonu efaturaYonu, string UUID, EFaturaIcerikTipi type)
        {
            var documentContent = this.GetInvoiceContent(eFaturaTuru, efaturaYonu, UUID, type);

            return new RalsarelResponseDocument
            {
                UUID = UUID,
                documentContent = documentContent,
            };
        }

        /// <summary>
        /// Any invoice type other than EFATURA is treated as e-archive.
        /// </summary>
        public override List<RalsarelResponseDocument> GetInvoiceList(EInvoiceQueryRequest queryRequest)
        {
            if (queryRequest.InvoiceType == EFaturaTuru.EFATURA)
            {
                return EFaturaGetlist(queryRequest);
            }
            else
            {
                return EArsivGetlist(queryRequest);
            }
        }

        #region EFaturaGetList
        public List<RalsarelResponseDocument> EFaturaGetlist(EInvoiceQueryRequest queryRequest)
        {
            List<RalsarelResponseDocument> invoiceList = new List<RalsarelResponseDocument>();

            // GIDEN selects the outgoing list; GELEN and any other direction, such as HEPSI,
            // select the incoming list.
            if (queryRequest.Direction.Equals(EFaturaYonu.GIDEN))
            {
                invoiceList = GetGidenEFaturaList(queryRequest);
            }
            else
            {
                invoiceList = GetGelenEFaturaList(queryRequest);
            }

            return invoiceList;
        }

        /// <summary>
        /// Giden e-Fatura listesi alır. DocumentId doluysa ona göre, boşsa tarih aralığına göre filtreler.
        /// </summary>
        private List<RalsarelResponseDocument> GetGidenEFaturaList(EInvoiceQueryRequest request)
        {
            // Both scenarios build the same common filters (not archived, Status above
            // StatusValue) plus AppType 1, query sent invoices, then append drafts from a separate
            // query; mapping runs once at the end over the combined list.
            List<GetGidenEFaturaListItem> source;
            List<GetGidenEFaturaListItem> taslaklar;
            List<RalsarelResponseDocument> responseList;

            // Senaryo 1: DocumentId var → sadece o numara
            if (!string.IsNullOrEmpty(request.DocumentId))
            {
                // 'ile başlayan' is a starts-with match, so a DocumentId of 'ABC' also returns
                // every longer number that begins with 'ABC'.
                var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);
                AddFilter(filters, "InvoiceNumber", "Fatura No", "ile başlayan", request.DocumentId);
                AddFilter(filters, "AppType", null, "eşittir", AppTypeOutgoingDefault);

                string json = FilterQueryBuilder.BuildFilterQuery(filters);

                // Giden faturaları sayfalı çek
                source = GetAllPagesGiden(1, PageSize, json, TurkcellRestService.GidenEFaturaGetList);

                // Taslakları da sayfalı çek
                taslaklar = GetTaslakWithFaturaNo(request.DocumentId);
                // Drafts follow the sent invoices in the combined list; the draft query does not
                // carry the IsArchived and Status filters.
                if (taslaklar != null && taslaklar.Count > 0)
                    source.AddRange(taslaklar);
            }
            else
            {
                // Senaryo 2: Tarih aralığı
                var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);

                // Tarih tipine göre kategori
                string dateCategory, dateLabel;
                // Invoice date filters on ExecutionDate; any other date type filters on SentDate.
                if (request.DateType == EFaturaTarihTuru.FaturaTarihi)
                {
                    dateCategory = "ExecutionDate";
                    dateLabel = "Fatura Tarihi";
                }
                else
                {
                    dateCategory = "SentDate";
                    dateLabel = "Gönderim Tarihi";
                }

                // Only bounds that have a value become filters, so a request with neither
                // StartDate nor EndDate lists every outgoing item that passes the common filters.
                AddDateRangeFilters(filters, dateCategory, dateLabel, request.StartDate, request.EndDate);
                AddFilter(filters, "AppType", null, "eşittir", AppTypeOutgoingDefault);

                string json = FilterQueryBuilder.BuildFilterQuery(filters);

                // Giden faturaları sayfalı çek
                source = GetAllPagesGiden(1, PageSize, json, TurkcellRestService.GidenEFaturaGetList);

                // Taslakları da sayfalı çek
                taslaklar = GetTaslakWithFilter(request);
                if (taslaklar != null && taslaklar.Count > 0)
                    source.AddRange(taslaklar);
            }

            // Each MapOutgoing call also asks the service for the item's status, so a combined
            // list of 600 items makes 600 status calls after the page requests.
            responseList = new List<RalsarelResponseDocument>();
            if (source != null)
            {
                foreach (var item in source)
                    responseList.Add(MapOutgoing(item));
            }

            return responseList;
        }

        /// <summary>
        /// Gelen e-Fatura listesi alır. DocumentId doluysa ona göre, boşsa tarih aralığına göre filtreler.
        /// </summary>
        private List<RalsarelResponseDocument> GetGelenEFaturaList(EInvoiceQueryRequest request)
        {
            // Incoming lists differ from outgoing ones in three ways: there is no AppType filter,
            // no draft query, and a date type other than invoice date filters on CreatedDate
            // instead of SentDate.
            List<GetGelenEFaturaListItem> responseList;
            List<RalsarelResponseDocument> gelenFaturaListesi;

            if (!string.IsNullOrEmpty(request.DocumentId))
            {
                var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);
                AddFilter(filters, "InvoiceNumber", "Fatura No", "ile başlayan", request.DocumentId);

                string filterJson = FilterQueryBuilder.BuildFilterQuery(filters);
                responseList = GetAllPagesGelen(1, PageSize, filterJson, TurkcellRestService.GelenEFaturaGetList);
            }
            else
            {
                var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);

                string dateCategory, dateLabel;
                if (request.DateType == EFaturaTarihTuru.FaturaTarihi)
                {
                    dateCategory = "ExecutionDate";
                    dateLabel = "Fatura Tarihi";
                }
                else
                {
                    dateCategory = "CreatedDate";
                    dateLabel = "Oluşturulma Tarihi";
                };

                // The range applies to ExecutionDate or CreatedDate depending on the branch above,
                // with both ends inclusive.
                AddDateRangeFilters(filters, dateCategory, dateLabel, request.StartDate, request.EndDate);

                string filterJson = FilterQueryBuilder.BuildFilterQuery(filters);
                responseList = GetAllPagesGelen(1, PageSize, filterJson, TurkcellRestService.GelenEFaturaGetList);
            }

            // Each mapped item makes a GelenEFaturaGetStatus call through MapIncoming.
            gelenFaturaListesi = new List<RalsarelResponseDocument>();
            if (responseList != null)
                foreach (var item in responseList)
                    gelenFaturaListesi.Add(MapIncoming(item));

            return gelenFaturaListesi;

        }

        // ---------------- Filtre Yardımcıları ----------------

        private static List<TurkcellDynamicFilter> BuildCommonFilters(bool isArchived, int minStatus)
        {
            // Every list query built from this starts with IsArchived equal to the given flag and
            // Status greater than minStatus; callers append their own filters after these two.
            var filters = new List<TurkcellDynamicFilter>();
            AddFilter(filters, "IsArchived", null, "eşittir", isArchived);
            AddFilter(filters, "Status", null, "büyüktür", minStatus);
            return filters;
        }

        /// <summary>
        /// Dates are sent as text with a two-digit day and month and a four-digit year, separated
        /// by dots, and the time part is dropped. The start bound uses greater-or-equal and the end
        /// bound less-or-equal, so both ends of the range are inclusive.
        /// </summary>
        private static void AddDateRangeFilters(List<TurkcellDynamicFilter> list,
            string category, string label, DateTime? start, DateTime? end)
        {
            if (start.HasValue)
                AddFilter(list, category, label, "büyük ve eşittir", start.Value.ToString("dd.MM.yyyy"));
            if (end.HasValue)
                AddFilter(list, category, label, "küçük ve eşittir", end.Value.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Appends one filter entry. The label may be null for filters that carry none, and the
        /// value is typed as object so booleans, integers and strings reach the query builder
        /// unchanged.
        /// </summary>
        private static void AddFilter(List<TurkcellDynamicFilter> list,
            string category, string label, string op, object value)
        {
            list.Add(new TurkcellDynamicFilter
            {
                category = category,
                label = label,
                @operator = op,
                value = value
            });
        }

        /// <summary>
        /// Passes the list item's id as the UUID, so every mapped list item costs one status
        /// request.
        /// </summary>
        private EInvoiceStatus MapStatus(EFaturaTuru eFaturaTuru, EFaturaYonu eFaturaYonu, string statusId)
        {
            return GetInvoiceStatus(eFaturaTuru, eFaturaYonu, statusId);
        }
        /// <summary>
        /// Looks up the numeric type id in the static invoiceProfile table and returns its Name, or
        /// null when no entry has that id.
        /// </summary>
        private static string MapProfileName(int typeId)
        {
            var profile = TurkcellStatic.Values["invoiceProfile"]
                .FirstOrDefault(x => x.Id == typeId);

            return profile?.Name;
        }

        /// <summary>
        /// For outgoing items the sender fields stay empty and the target fields fill the
        /// destination side; contentType receives the target tax number and ReadState is fixed at
        /// '0'.
        /// </summary>
        private RalsarelResponseDocument MapOutgoing(GetGidenEFaturaListItem item) => new RalsarelResponseDocument
        {
            UUID = item.id,
            DocumentID = item.invoiceNumber,
            InvoiceStatus = MapStatus(EFaturaTuru.EFATURA, EFaturaYonu.GIDEN, item.id),
            envelopeUuid = item.envelopeId,
            EInvoiceDocumentProfile = MapProfileName(item.type),
            EInvoiceCreateDate = item.createdDate,
            InvoinceDate = item.executionDate,
            sourceId = string.Empty,
            sourceUrn = string.Empty,
            sourceTitle = string.Empty,
            EInvoiceDestinationId = item.targetVknTckn,
            destinationTitle = item.targetTitle,
            destinationUrn = item.targetAlias,
            cause = string.Empty,
            contentType = item.targetVknTckn,
            TotalAllowanceTotalAmount = ConvertHelper.DecimalToStr(item.totalAmount),
            TotalTaxExclusiveAmount = ConvertHelper.DecimalToStr(item.taxTotal),
            TotalPayableAmount = ConvertHelper.DecimalToStr(item.payableAmount),
            CancelState = string.Empty,
            ReadState = "0",

        };

        /// <summary>
        /// For incoming items the target fields fill the source side, and the destination id comes
        /// from EczaneAyarlari.Ayarlar.efatura_vkn. CancelState is '1' when isVerified is true and
        /// empty otherwise; ReadState mirrors isRead as '1' or '0'. TotalTaxExclusiveAmount is not
        /// set here.
        /// </summary>
        private RalsarelResponseDocument MapIncoming(GetGelenEFaturaListItem item) => new RalsarelResponseDocument
        {
            UUID = item.id,
            DocumentID = item.invoiceNumber,
            InvoiceStatus = MapStatus(EFaturaTuru.EFATURA, EFaturaYonu.GELEN, item.id),
            envelopeUuid = item.envelopeId,
            EInvoiceDocumentProfile = MapProfileName(item.type),
            EInvoiceCreateDate = item.createdDate,
            InvoinceDate = item.executionDate,
            sourceId = item.targetVknTckn,
            sourceUrn = item.targetAlias,
            sourceTitle = item.targetTitle,
            EInvoiceDestinationId = EczaneAyarlari.Ayarlar.efatura_vkn,
            destinationTitle = string.Empty,
            destinationUrn = string.Empty,
            cause = string.Empty,
            contentType = string.Empty,
            TotalAllowanceTotalAmount = ConvertHelper.DecimalToStr(item.totalAmount),
            TotalPayableAmount = ConvertHelper.DecimalToStr(item.payableAmount),
            CancelState = item.isVerified ? "1" : "",
            ReadState = item.isRead ? "1" : "0",

        };

        /// <summary>
        /// Maps an e-archive item with EczaneAyarlari.Ayarlar.efatura_vkn as sourceId. The status
        /// lookup passes HEPSI as the direction, but GetInvoiceStatus sends every EARSIV request to
        /// the e-archive endpoint whatever the direction. The profile lookup repeats MapProfileName
        /// inline.
        /// </summary>
        private RalsarelResponseDocument MapEarsiv(GetEArsivListItem item) => new RalsarelResponseDocument
        {
            UUID = item.id,
            DocumentID = item.invoiceNumber,
            InvoiceStatus = MapStatus(EFaturaTuru.EARSIV, EFaturaYonu.HEPSI, item.id),
            envelopeUuid = item.envelopeId,
            EInvoiceDocumentProfile = TurkcellStatic.Values["invoiceProfile"].FirstOrDefault(x => x.Id == item.type)?.Name,
            EInvoiceCreateDate = item.createdDate,
            InvoinceDate = item.executionDate,
            sourceId = EczaneAyarlari.Ayarlar.efatura_vkn,
            sourceUrn = string.Empty,
            sourceTitle = string.Empty,
            EInvoiceDestinationId = item.targetVknTckn,
            destinationTitle = item.targetTitle,
            destinationUrn = item.targetAlias,
            cause = string.Empty,
            contentType = item.targetVknTckn,
            TotalAllowanceTotalAmount = ConvertHelper.DecimalToStr(item.totalAmount),
            TotalTaxExclusiveAmount = ConvertHelper.DecimalToStr(item.taxTotal),
            TotalPayableAmount = ConvertHelper.DecimalToStr(item.payableAmount),
            CancelState = string.Empty,
            ReadState = "0",

        };
        #endregion

        #region EArsivGetList
        /// <summary>
        /// Uses the same two scenarios as the outgoing list, but with AppType 2 and no draft query.
        /// </summary>
        public List<RalsarelResponseDocument> EArsivGetlist(EInvoiceQueryRequest request)
        {
            List<GetEArsivListItem> responseList;
            List<RalsarelResponseDocument> eArsivList;

            // Senaryo 1: DocumentId var → sadece o numara göre
            if (!string.IsNullOrEmpty(request.DocumentId))
            {
                // Starts-with match on DocumentId, limited to non-archived e-archive items above
                // StatusValue.
                var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);
                AddFilter(filters, "InvoiceNumber", "Fatura No", "ile başlayan", request.DocumentId);
                AddFilter(filters, "AppType", null, "eşittir", AppTypeEArchiveDefault);

                string filterJson = FilterQueryBuilder.BuildFilterQuery(filters);
                responseList = GetAllPagesArsiv(1, PageSize, filterJson, TurkcellRestService.eArsivGetList);
            }
            else
            {
                // Senaryo 2: Tarih aralığına göre + DateType'a göre hangi tarih
                var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);

                // Invoice date filters on ExecutionDate and any other date type on SentDate, as
                // for outgoing e-invoices.
                string dateCategory, dateLabel;
                if (request.DateType == EFaturaTarihTuru.FaturaTarihi)
                {
                    dateCategory = "ExecutionDate";
                    dateLabel = "Fatura Tarihi";
                }
                else
                {
                    dateCategory = "SentDate";
                    dateLabel = "Gönderim Tarihi";
                }

                AddDateRangeFilters(filters, dateCategory, dateLabel, request.StartDate, request.EndDate);
                AddFilter(filters, "AppType", null, "eşittir", AppTypeEArchiveDefault);

                string filterJson = FilterQueryBuilder.BuildFilterQuery(filters);
                responseList = GetAllPagesArsiv(1, PageSize, filterJson, TurkcellRestService.eArsivGetList);
            }

            // Mapping calls GetInvoiceStatus once per item through MapEarsiv.
            eArsivList = new List<RalsarelResponseDocument>();
            if (responseList != null)
                foreach (var item in responseList)
                    eArsivList.Add(MapEarsiv(item));

            return eArsivList;
        }
        #endregion
        /// <summary>
        /// Chooses the endpoint by type and direction, then translates the numeric Status through
        /// the InvoiceStatusTypes table into EInvoiceStatusEnum, passing EnvelopeStatus as text and
        /// EnvelopeMessage as the description. A null response is logged and reported as NoResponse
        /// instead of throwing. Only the InvoiceStatus of the local document is returned.
        /// </summary>
        public override EInvoiceStatus GetInvoiceStatus(EFaturaTuru eFaturaTuru, EFaturaYonu eFaturaYonu, string UUID)
        {
            var result = new RalsarelResponseDocument();


            GidenEFaturaGetStatusResponse response = new GidenEFaturaGetStatusResponse();
            // Any type other than EFATURA uses the e-archive status endpoint, whatever the
            // direction.
            if (eFaturaTuru.Equals(EFaturaTuru.EFATURA))
            {
                // Only the outgoing direction queries the outgoing status endpoint; incoming and
                // other directions such as HEPSI query the incoming one.
                if (eFaturaYonu.Equals(EFaturaYonu.GIDEN))
                {
                    response = TurkcellRestService.GidenEFaturaGetStatus(UUID);
                }
                else
                {
                    response = TurkcellRestService.GelenEFaturaGetStatus(UUID);
                }
            }
            else
            {
                response = TurkcellRestService.eArsivGetStatus(UUID);
            }
            if (response == null)
            {
                // The UUID goes through EncryptBuilder.EncryptText before logging; type and
                // direction are logged as they are.
                Log.Error("[EInvoiceTurkcellService] GetInvoiceStatus response boş döndü.Turkcell servisinden kaynaklı olabilir.Lütfen bu bilgiler ile kontrol edin.\n  UUID->{0}, EFaturaTuru->{1}, EFaturaTuru->{2}", EncryptBuilder.EncryptText(UUID),
                                                                                       eFaturaTuru, eFaturaYonu);
                result.InvoiceStatus = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.NoResponse);
            }
            else
            {
                result.UUID = response.id;
                result.DocumentID = response.invoiceNumber;
                // The table row whose Id equals response.Status supplies EInvoiceStatusEnumValue,
                // which is cast to EInvoiceStatusEnum.
                result.InvoiceStatus = EInvoiceStatus.GenerateInvoiceStatus((EInvoiceStatusEnum)TurkcellStatic.Values["InvoiceStatusTypes"].FirstOrDefault(x => x.Id == response.Status)?.EInvoiceStatusEnumValue, response.EnvelopeStatus.ToString(), response.EnvelopeMessage);
            }
            return result.InvoiceStatus;
        }

        /// <summary>
        /// The search string is the prefix followed by the year as text; for prefix 'ABC' and year
        /// 9 it is 'ABC9'. Returns 0 when nothing matches.
        /// </summary>
        public override int GetLastInvoiceId(EFaturaTuru efaturaTuru, string prefix, int year)
        {
            int? maxInvoiceNumber = 0;

            maxInvoiceNumber = CheckInvoiceLastId(efaturaTuru, prefix + year);

            return maxInvoiceNumber.GetValueOrDefault();
        }

        /// <summary>
        /// Finds every invoice whose number starts with the prefix, strips the prefix and keeps the
        /// suffixes that parse as int, returning the largest or 0. With prefix 'ABC9', the numbers
        /// 'ABC9000000012', 'ABC9000000007' and 'ABC9XYZ' give 12, 7 and a suffix that cannot be
        /// parsed and is dropped, so the result is 12. A suffix too large for int also fails
        /// TryParse and is dropped.
        /// </summary>
        public int CheckInvoiceLastId(EFaturaTuru eFaturaTuru, string prefix)
        {
            if (eFaturaTuru.Equals(EFaturaTuru.EFATURA))
            {
                // The outgoing search includes drafts, so a number held only by a draft still
                // counts toward the maximum.
                return GetGidenEFaturaWithFaturaNo(prefix)
                        .Where(x => x.invoiceNumber?.StartsWith(prefix) ?? false)
                        .Select(x => x.invoiceNumber.Substring(prefix.Length))
                        .Where(suffix => int.TryParse(suffix, out _))
                        .Select(int.Parse).DefaultIfEmpty(0).Max();

            }
            else
            {
                // The e-archive results can contain the same invoice twice; duplicates do not
                // change Max.
                return GetEArsivWithFaturaNo(prefix)
                        .Where(x => x.invoiceNumber?.StartsWith(prefix) ?? false)
                        .Select(x => x.invoiceNumber.Substring(prefix.Length))
                        .Where(suffix => int.TryParse(suffix, out _))
                        .Select(int.Parse).DefaultIfEmpty(0).Max();

            }
        }

        /// <summary>
        /// Returns sent outgoing e-invoices whose number starts with the prefix, followed by drafts
        /// with the same prefix. The items stay unmapped so callers can parse numbers and read ids
        /// directly.
        /// </summary>
        public List<GetGidenEFaturaListItem> GetGidenEFaturaWithFaturaNo(string prefix)
        {
            var filters = BuildCommonFilters(isArchived: false, minStatus: StatusValue);
            AddFilter(filters, "InvoiceNumber", "Fatura No", "ile başlayan", prefix);
            AddFilter(filters, "AppType", null, "eşittir", AppTypeOutgoingDefault);

            string json = FilterQueryBuilder.BuildFilterQuery(filters);

            // Giden + taslaklar
            var source = GetAllPagesGiden(1, PageSize, json, TurkcellRestService.GidenEFaturaGetList);
            // Drafts are fetched without the IsArchived and Status filters, and with status=0 in
            // the query string.
            var drafts = GetTaslakWithFaturaNo(prefix);

            if (drafts != null && drafts.Count > 0)
                source.AddRange(drafts);

            return source;
        }

        /// <summary>
        /// Runs two e-archive queries with the same starts-with and AppType filters, the first
        /// without IsArchived and Status and the second with them, then concatenates both results.
        /// An invoice that matches both queries therefore appears twice, with first-query items
        /// first.
        /// </summary>
        public List<GetEArsivListItem> GetEArsivWithFaturaNo(string prefix)
        {
            // Starts empty instead of using BuildCommonFilters, so the first query carries only
            // the number and AppType filters.
            var filters = new List<TurkcellDynamicFilter>();

            AddFilter(filters, "InvoiceNumber", "Fatura No", "ile başlayan", prefix);
            AddFilter(filters, "AppType", null, "eşittir", AppTypeEArchiveDefault);

            string filterJson = FilterQueryBuilder.BuildFilterQuery(filters);
            // First query: only number and AppType, so archived items and items at any status are
            // included.
            var earsivResponseList = GetAllPagesArsiv(1, PageSize, filterJson, TurkcellRestService.eArsivGetList);

            // Appended to the same list after the first query, so the second query has the first
            // query's filters plus these two.
            AddFilter(filters, "IsArchived", null, "eşittir", false);
            AddFilter(filters, "Status", null, "büyüktür", StatusValue);

            filterJson = FilterQueryBuilder.BuildFilterQuery(filters);
            var earsivFaturaListesiResponse = GetAllPagesArsiv(1, PageSize, filterJson, TurkcellRestService.eArsivGetList);

            // The second result set is appended after the first.
            if (earsivFaturaListesiResponse != null && earsivFaturaListesiResponse.Count > 0)
                earsivResponseList.AddRange(earsivFaturaListesiResponse);

            return earsivResponseList;
        }

        /// <summary>
        /// Draft outgoing e-invoices whose number starts with the prefix; the status flag makes the
        /// paging helper add status=0 to every page request.
        /// </summary>
        public List<GetGidenEFaturaListItem> GetTaslakWithFaturaNo(string prefix)
        {
            var filters = new List<TurkcellDynamicFilter>();

            AddFilter(filters, "InvoiceNumber", "Fatura No", "ile başlayan", prefix);
            AddFilter(filters, "AppType", null, "eşittir", AppTypeOutgoingDefault);

            string filterJson = FilterQueryBuilder.BuildFilterQuery(filters);

            var source = GetAllPagesGiden(1, PageSize, filterJson, TurkcellRestService.TaslakEFaturaGetList, status: true);

            return source;
        }
        /// <summary>
        /// Draft outgoing e-invoices in a date range. The date type rule matches the outgoing list
        /// (ExecutionDate or SentDate), but no IsArchived or Status filter is added.
        /// </summary>
        public List<GetGidenEFaturaListItem> GetTaslakWithFilter(EInvoiceQueryRequest request)
        {
            var otherFilter = new List<TurkcellDynamicFilter>();

            string dateCategory, dateLabel;
            if (request.DateType == EFaturaTarihTuru.FaturaTarihi)
            {
                dateCategory = "ExecutionDate";
                dateLabel = "Fatura Tarihi";
            }
            else
            {
                dateCategory = "SentDate";
                dateLabel = "Gönderim Tarihi";
            }

            // Without start and end values only the AppType filter remains, so every outgoing
            // draft is fetched.
            AddDateRangeFilters(otherFilter, dateCategory, dateLabel, request.StartDate, request.EndDate);
            AddFilter(otherFilter, "AppType", null, "eşittir", AppTypeOutgoingDefault);

            string filterJson = FilterQueryBuilder.BuildFilterQuery(otherFilter);

            var source = GetAllPagesGiden(1, PageSize, filterJson, TurkcellRestService.TaslakEFaturaGetList, status: true);

            return source;
        }

        // ---------------- OUTGOING ----------------
        private List<GetGidenEFaturaListItem> GetAllPagesGiden(
            int pageIndex, int pageSize, string filterJson,
            Func<string, GetGidenEFaturaListMain> fetchPageFunc, bool status = false)
        {
            // Collects every page in request order; each caller in this class passes 1 as the
            // first page number.
            List<GetGidenEFaturaListItem> source = new List<GetGidenEFaturaListItem>();
            GetGidenEFaturaListMain eFaturaListResponse;

            do
            {
                // Builds a query string such as
                // '?pageIndex=1&pageSize=250&status=0&filterQuery=...' for drafts. The filter JSON
                // is percent-escaped with Uri.EscapeDataString, and an empty filter leaves
                // filterQuery with no value.
                string query = $"?pageIndex={pageIndex}&pageSize={pageSize}" +
                               (status ? $"&status=0" : "")+
                               $"&filterQuery={(string.IsNullOrEmpty(filterJson) ? "" : Uri.EscapeDataString(filterJson))}";

                // The delegate receives only the query string; which endpoint is hit depends on
                // the function the caller passed in.
                eFaturaListResponse = fetchPageFunc(query);

                if (eFaturaListResponse?.items != null)
                {
                    // Cast checks each element as GetGidenEFaturaListItem; an element of another
                    // type throws InvalidCastException.
                    var pageItems = new List<GetGidenEFaturaListItem>(eFaturaListResponse.items.Cast<GetGidenEFaturaListItem>());
                    source.AddRange(pageItems);
                }

                pageIndex++;
            }
            // Stops on a null page, when hasNextPage is false, or on a short page. With 600
            // matching items and a page size of 250, pages 1 and 2 return 250 each and page 3
            // returns 100, which ends the loop after three requests.
            while (eFaturaListResponse != null &&
                   eFaturaListResponse.hasNextPage &&
                   eFaturaListResponse.items.Count == pageSize);

            return source;
        }

        // ---------------- INBOX ----------------
        private List<GetGelenEFaturaListItem> GetAllPagesGelen(
            int pageIndex, int pageSize, string filterJson,
            Func<string, GetGelenEFaturaListMain> fetchPageFunc, bool status = false)
        {
            // Follows the same paging and query rules as GetAllPagesGiden, for incoming list
            // items.
            List<GetGelenEFaturaListItem> source = new List<GetGelenEFaturaListItem>();
            GetGelenEFaturaListMain eFaturaListResponse;

            do
            {
                string query = $"?pageIndex={pageIndex}&pageSize={pageSize}" +
                               (status ? $"&status=0" : "") +
                               $"&filterQuery={(string.IsNullOrEmpty(filterJson) ? "" : Uri.EscapeDataString(filterJson))}";

                eFaturaListResponse = fetchPageFunc(query);

                if (eFaturaListResponse?.items != null)
                {
                    var pageItems = new List<GetGelenEFaturaListItem>(eFaturaListResponse.items.Cast<GetGelenEFaturaListItem>());
                    source.AddRange(pageItems);
                }

                pageIndex++;
            }
            // A full page with hasNextPage true causes one more request; a following empty or
            // short page then ends the loop.
            while (eFaturaListResponse != null &&
                   eFaturaListResponse.hasNextPage &&
                   eFaturaListResponse.items.Count == pageSize);

            return source;
        }


        // ---------------- ARCHIVE ----------------
        private List<GetEArsivListItem> GetAllPagesArsiv(
            int pageIndex, int pageSize, string filterJson,
            Func<string, GetEarsivListMain> fetchPageFunc, bool status = false)
        {
            // Follows the same paging and query rules as GetAllPagesGiden, for e-archive list
            // items.
            List<GetEArsivListItem> source = new List<GetEArsivListItem>();
            GetEarsivListMain eFaturaListResponse;

            do
            {
                string query = $"?pageIndex={pageIndex}&pageSize={pageSize}" +
                               (status ? $"&status=0" : "") +
                               $"&filterQuery={(string.IsNullOrEmpty(filterJson) ? "" : Uri.EscapeDataString(filterJson))}";

                eFaturaListResponse = fetchPageFunc(query);

                if (eFaturaListResponse?.items != null)
                {
                    var pageItems = new List<GetEArsivListItem>(eFaturaListResponse.items.Cast<GetEArsivListItem>());
                    source.AddRange(pageItems);
                }

                pageIndex++;
            }
            while (eFaturaListResponse != null &&
                   eFaturaListResponse.hasNextPage &&
                   eFaturaListResponse.items.Count == pageSize);

            return source;
        }


        /// <summary>
        /// Looks up an outgoing invoice by number, downloads its content and returns both. The
        /// lookup is a starts-with match and only the first hit is used, so for a short number the
        /// result is whichever matching item comes first; for e-invoices, sent invoices come before
        /// drafts. Returns null when nothing matches or when no content comes back.
        /// </summary>
        public override RalsarelResponseDocument GetOutboundInvoice(EFaturaTuru eFaturaTuru, string faturaNo, EFaturaIcerikTipi type)
        {
            // 1) Fatura No'dan UUID'yi bul
            var list = eFaturaTuru == EFaturaTuru.EFATURA ? GetGidenEFaturaWithFaturaNo(faturaNo).Cast<EFaturaItem>() : GetEArsivWithFaturaNo(faturaNo);
            // The e-invoice items are cast to EFaturaItem so both branches share one element type
            // for id, invoiceNumber and status.
            var invoice = list?.FirstOrDefault();

            if (invoice == null)
                return null;

            // 2) İçeriği al
            var content = GetInvoiceContent(eFaturaTuru, EFaturaYonu.GIDEN, invoice.id, type);
            // Null content means the service returned neither bytes nor text. Past this point the
            // status is Alindi when the item has both an id and a number, and otherwise
            // GonderimHata with the item's status as text.
            if (content == null)
                return null;

            // 3) Response
            return new RalsarelResponseDocument
            {
                UUID = invoice.id,
                documentContent = content,
                DocumentID = invoice.invoiceNumber,
                InvoiceStatus = (!string.IsNullOrEmpty(invoice.id) && !string.IsNullOrEmpty(invoice.invoiceNumber))
                                ? EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Alindi)
                                : EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimHata, statusDesc: invoice.status.ToString())
            };
        }

        /// <summary>
        /// True only when the service returns a definition whose Identifier equals the given number
        /// exactly, using an ordinal, case-sensitive comparison; a null response, a missing
        /// definition or an empty identifier gives false.
        /// </summary>
        public override bool IsEInvoiceUser(string vknTckn)
        {
            bool result = false;

            var response = TurkcellRestService.GibUserWithTCKNorVKN(vknTckn);

            if (response != null && response.Definition != null
                && !string.IsNullOrEmpty(response.Definition.Identifier) && response.Definition.Identifier.Equals(vknTckn))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Marks each UUID as read or unread through the incoming read endpoint, whatever direction
        /// is passed, then reads that UUID's status from the incoming status endpoint.
        /// </summary>
        public override EInvoiceServiceReponse MarkEInvoice(List<string> eInvoiceUuidList, EFaturaYonu direction, EFaturaIsaret okumaDurum)
        {
            EInvoiceServiceReponse response = new EInvoiceServiceReponse { success = eInvoiceUuidList.Count > 0 };
            foreach (var eInvoiceUuid in eInvoiceUuidList)
            {
                // An okumaDurum equal to OKUNDU sends true; any other value sends false.
                var result = TurkcellRestService.GelenEFaturaReadAs(eInvoiceUuid, okumaDurum == EFaturaIsaret.OKUNDU);

                //===================================================//

                flagSetter flagSetter = new flagSetter();

                flagSetter.document_direction = direction.ToString();
                flagSetter.document_uuid = eInvoiceUuid;
                flagSetter.flag_name = EFaturaFlag.OKUNDU.ToString();
                flagSetter.flag_value = result.IsResponseSuccess ? 1 : 0;

                //===================================================//

                var envelopeResult = TurkcellRestService.GelenEFaturaGetStatus(eInvoiceUuid);

                // success stays true only while every read mark succeeds; once one fails, the error
                // log below runs for it and each after it. Only the last UUID's envelope status
                // survives the loop, and an empty list returns a default response.
                response.success = response.success && result.IsResponseSuccess;
                // Null-conditional access leaves these fields null when the status call returns
                // nothing, instead of throwing.
                response.statusCode = envelopeResult?.EnvelopeStatus.ToString();
                response.status = envelopeResult?.Status.ToString();
                response.statusDesc = envelopeResult?.EnvelopeMessage;

                if (!response.success)
                {
                    Log.Error("MarkEInvoice Sonucu: " + envelopeResult?.EnvelopeStatus + "-" + envelopeResult?.EnvelopeMessage);
                }
            }
            return response;
        }



        /// <summary>
        /// Requests content for the invoice's UUID as an outgoing document, using the e-archive
        /// endpoints for e-archive invoices. A null input returns null, while missing content is
        /// logged and throws EInvoiceNotSupportedException.
        /// </summary>
        public override RALSARELPreviewResponse PreviewInvoice(EInvoice eFatura, EFaturaIcerikTipi previewType, string destinationUrn)
        {
            if (eFatura == null)
            {
                return null;
            }

            // isEArchive chooses the endpoint family; every other invoice goes to the e-invoice
            // endpoints.
            EFaturaTuru faturaTuru = eFatura.isEArchive() ? EFaturaTuru.EARSIV : EFaturaTuru.EFATURA;

            var resultArr = GetInvoiceContent(faturaTuru, EFaturaYonu.GIDEN, eFatura.UUID, previewType, true);

            if (resultArr == null)
            {
                Log.Error("[EInvoiceTurkcellService] PreviewInvoice Fatura önizleme işlemi Turkcell tarafından desteklenmemektedir.");
                throw new EInvoiceNotSupportedException("Fatura önizleme işlemi Turkcell tarafından desteklenmemektedir.");
            }

            return new RALSARELPreviewResponse
            {
                previewContent = resultArr,
                success = true,
            };

        }

        /// <summary>
        /// Picks one of nine download calls by invoice type, direction and content type, then turns
        /// the response into bytes. XML and NONE both fetch the UBL document, and HTML and PDF pass
        /// true as the second argument. For EFATURA only GIDEN uses the outgoing endpoints, while
        /// GELEN, HEPSI and a null direction use the incoming ones; e-archive downloads ignore
        /// direction.
        /// </summary>
        private byte[] GetInvoiceContent(EFaturaTuru faturaTuru, EFaturaYonu? faturaYonu, string id, EFaturaIcerikTipi type, bool isPreview = false)
        {
            GetUBLResponse result = null;

            if (faturaTuru == EFaturaTuru.EFATURA)
            {
                if (faturaYonu == EFaturaYonu.GIDEN)
                {
                    switch (type)
                    {
                        case EFaturaIcerikTipi.XML:
                        case EFaturaIcerikTipi.NONE:
                            result = TurkcellRestService.GidenEFaturaGetUBL(id);
                            break;

                        case EFaturaIcerikTipi.HTML:
                            result = TurkcellRestService.GidenEFaturaGetHTML(id, true);
                            break;

                        case EFaturaIcerikTipi.PDF:
                            result = TurkcellRestService.GidenEFaturaGetPDF(id, true);
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case EFaturaIcerikTipi.XML:
                        case EFaturaIcerikTipi.NONE:
                            result = TurkcellRestService.GelenEFaturaGetUBL(id);
                            break;

                        case EFaturaIcerikTipi.HTML:
                            result = TurkcellRestService.GelenEFaturaGetHTML(id, true);
                            break;

                        case EFaturaIcerikTipi.PDF:
                            result = TurkcellRestService.GelenEFaturaGetPDF(id, true);
                            break;

                        default:
                            break;
                    }
                }
            }
            else
            {
                switch (type)
                {
                    case EFaturaIcerikTipi.XML:
                    case EFaturaIcerikTipi.NONE:
                        result = TurkcellRestService.eArsivGetUBL(id);
                        break;

                    case EFaturaIcerikTipi.HTML:
                        result = TurkcellRestService.eArsivGetHTML(id, true);
                        break;

                    case EFaturaIcerikTipi.PDF:
                        result = TurkcellRestService.eArsivGetPDF(id, true);
                        break;

                    default:
                        break;
                }
            }

            byte[] resultArr;
            // Binary responses are copied through a MemoryStream into a byte array.
            if (result.ResponseByte != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    result.ResponseByte.CopyTo(ms);
                    resultArr = ms.ToArray();
                }
            }
            else
            {
                // When there is no binary data, a text response is returned as its UTF-8 bytes;
                // empty or null text gives null, which callers read as no content.
                if (!string.IsNullOrEmpty(result.ResponseString))
                {
                    return Encoding.UTF8.GetBytes(result.ResponseString);
                }
                else
                {
                    return null;
                }
            }
            return resultArr;
        }


        /// <summary>
        /// Uploads the invoice as UBL XML in a multipart form. The first three characters of
        /// DocumentID become the prefix, so a DocumentID shorter than three characters throws
        /// ArgumentOutOfRangeException. A response with both id and invoiceNumber gives Alindi, and
        /// anything else gives GonderimHata.
        /// </summary>
        protected override EInvoiceStatus Send(EInvoice eFatura, string destinationUrn)

        {
            var result = new GidenEFaturaPostUBLResponse();
            // appType is 1 for EFATURA and 2 otherwise; status 20 is sent on every upload, one
            // above StatusValue.
            var TurkcellPostUBLRequest = new TurkcellGidenEFaturaPostUBLRequest
            {
                appType = eFatura.GetEFaturaTuru() == EFaturaTuru.EFATURA ? AppTypeOutgoingDefault : AppTypeEArchiveDefault,
                status = 20,
                localReferenceId = string.Empty,
                prefix = eFatura.DocumentID.Substring(0, 3),
                useManualInvoiceId = true,
                xsltCode = string.Empty,
                checkLocalReferenceId = false,
                targetAlias = string.Empty,
                useFirstAlias = true
            };
            // The request object's fields become form parts first, and the XML file part is added
            // after them.
            var multipartFormData = TurkcellPostUBLRequest.ToMultipartFormData();


            // The XML body comes from ToEInvoiceXML and is sent as UTF-8 application/xml under the
            // part name invoiceFile, with the file name invoice.xml.
            var contentData = new StringContent(eFatura.ToEInvoiceXML(), Encoding.UTF8, "application/xml");

            multipartFormData.Add(
                content: contentData,
                name: "invoiceFile",    // swagger’daki name
                fileName: "invoice.xml"  // swagger’daki dosya ismi
            );

            // Uses the same type test as appType, so EFATURA goes to the e-invoice POST and every
            // other type to the e-archive POST.
            if (eFatura.GetEFaturaTuru() == EFaturaTuru.EFATURA)
            {
                result = TurkcellRestService.GidenEFaturaPostUBL(multipartFormData);
            }
            else
            {
                result = TurkcellRestService.eArsivPostUBL(multipartFormData);
            }

            // A non-empty warning list throws; an empty one is a successful post. The later check
            // on uyarı therefore only runs when there is no warning.
            if (result?.uyarı?.Count > 0)
            {
                throw new EInvoiceException(string.Join(", ", result.uyarı));
            }

            // Both id and invoiceNumber are needed to report Alindi.
            if (string.IsNullOrEmpty(result.id) || string.IsNullOrEmpty(result.invoiceNumber))
            {
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimHata, statusDesc: result.uyarı?.FirstOrDefault());
            }
            return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Alindi);
        }

        /// <summary>
        /// Sends an answer to a received commercial invoice: the description text of islemTuru
        /// becomes Reason and its integer value becomes Status. Warnings joined by new lines, or a
        /// non-empty ErrorMessage, each throw Exception; otherwise the response copies Status,
        /// ResponseStatus and Reason and sets success to true.
        /// </summary>
        protected override EInvoiceServiceReponse SendAppResponse(string uuid, EFaturaTicariIslemTuru islemTuru)
        {
            var response = new EInvoiceServiceReponse();
            var sendEFaturaResponse = TurkcellRestService
            .GelenTicariFaturaCevapPost(
                new TurkcellGelenTicariFaturaRequest(){
                    InvoiceId = uuid,
                    Reason = islemTuru.GetDescription(),
                    Status = (int)islemTuru,
                }
            );

            // Warnings are checked before ErrorMessage, so when both are present the caller sees
            // the warnings.
            if (sendEFaturaResponse.uyarı != null && sendEFaturaResponse.uyarı.Count() > 0)
            {
                throw new Exception(string.Join(Environment.NewLine, sendEFaturaResponse.uyarı));
            }

            if (!string.IsNullOrEmpty(sendEFaturaResponse.ErrorMessage))
            {
                throw new Exception(sendEFaturaResponse.ErrorMessage);
            }

            if (sendEFaturaResponse != null)
            {
                response.success = true;
                response.statusCode = sendEFaturaResponse.Status.ToString();
                response.status = sendEFaturaResponse.ResponseStatus.ToString();
                response.statusDesc = sendEFaturaResponse.Reason;
            }
            return response;
        }

        /// <summary>
        /// Builds the same form as Send but sends it with PUT to the existing document identified
        /// by eFatura.UUID. Unlike Send, warnings do not throw: a response without an id or number
        /// returns GonderimHata with the first warning as its description.
        /// </summary>
        protected override EInvoiceStatus Update(EInvoice eFatura, string destinationUrn)
        {
            var result = new GidenEFaturaPostUBLResponse();
            var TurkcellPostUBLRequest = new TurkcellGidenEFaturaPostUBLRequest
            {
                appType = eFatura.GetEFaturaTuru() == EFaturaTuru.EFATURA ? AppTypeOutgoingDefault : AppTypeEArchiveDefault,
                status = 20,
                localReferenceId = string.Empty,
                prefix = eFatura.DocumentID.Substring(0, 3),
                useManualInvoiceId = true,
                xsltCode = string.Empty,
                checkLocalReferenceId = false,
                targetAlias = string.Empty,
                useFirstAlias = true
            };

            // Same form order as Send: the request fields first, then the invoiceFile part.
            var multipartFormData = TurkcellPostUBLRequest.ToMultipartFormData();

            var contentData = new StringContent(eFatura.ToEInvoiceXML(), Encoding.UTF8, "application/xml");

            multipartFormData.Add(
                content: contentData,
                name: "invoiceFile",    // swagger’daki name
                fileName: "invoice.xml"  // swagger’daki dosya ismi
            );

            // EFATURA updates go through the e-invoice PUT, and every other type through the
            // e-archive PUT.
            if (eFatura.GetEFaturaTuru() == EFaturaTuru.EFATURA)
            {
                result = TurkcellRestService.GidenEFaturaPutUBL(multipartFormData, eFatura.UUID);
            }
            else
            {
                result = TurkcellRestService.eArsivPutUBL(multipartFormData, eFatura.UUID);
            }

            if (string.IsNullOrEmpty(result.id) || string.IsNullOrEmpty(result.invoiceNumber))
            {
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimHata, statusDesc: result.uyarı?.FirstOrDefault());
            }
            return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Alindi);
        }

        /// <summary>
        /// Fills the two prefix lists from the service's prefix list, sorted by prefix. Type 1
        /// entries go to EFaturaPrefixList and type 2 entries to EArsivPrefixList, and other types
        /// are skipped; the prefix is used as both key and value.
        /// </summary>
        private void SetPrefixList(RALSARELCustomerInfoResponse customerInfo)
        {
            foreach (var item in TurkcellRestService.GetPrefixList().OrderBy(x => x.prefix).ToList())
            {
                // Checking the value before Add stops a prefix that the service lists twice, or
                // that is already present, from being added again.
                if (!customerInfo.EFaturaPrefixList.Any(x => x.Value == item.prefix) && item.type == 1)
                {
                    customerInfo.EFaturaPrefixList.Add(item.prefix, item.prefix);
                }

                if (!customerInfo.EArsivPrefixList.Any(x => x.Value == item.prefix) && item.type == 2)
                {
                    customerInfo.EArsivPrefixList.Add(item.prefix, item.prefix);
                }
            }
        }

    }

}
