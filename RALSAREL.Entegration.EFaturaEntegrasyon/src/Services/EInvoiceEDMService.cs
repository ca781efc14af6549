/*
 * Adapts the shared e-invoice service base to a remote SOAP web service client. Each public
 * operation builds a request object, sends it through CallServiceMethod, and maps the reply onto
 * the program's own status and document types. CallServiceMethod stamps each request with a header
 * carrying the current session id and invokes the client method by name through reflection. It
 * turns service faults into EInvoiceException, logging in again and retrying when the fault code
 * says the session is missing. The session id and retry counter are plain instance fields that
 * every call reads and writes without locking. Service status text is translated through lookup
 * tables filled in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.EfaturaEDM.EDMWebService;
using RALSAREL.Entegration.EFaturaEntegrasyon.Extensions;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Entegration.EFaturaEntegrasyon.Services.EDM.ErrorCode;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services
{
    internal class EInvoiceEDMService : EInvoiceService
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Single client instance reused for every call; CallServiceMethod looks up its methods by
        /// name at runtime.
        /// </summary>
        private readonly EFaturaEDMPortClient _service = new EFaturaEDMPortClient();
        /// <summary>
        /// Counts consecutive session re-creations triggered by no-session faults; CreateSession
        /// resets it to 0 after a successful login, so the limit applies per run of failures rather
        /// than for the instance's lifetime.
        /// </summary>
        private int _sessionTryCount = 0;
        /// <summary>
        /// Sent in every request header. It starts as "0" so the first call goes out without a
        /// session; a no-session fault on that call triggers a login.
        /// </summary>
        private string _sessionId = "0";


        /// <summary>
        /// Fallback envelope status codes keyed by the service's "ACTION - RESULT" status text.
        /// They are used only when no envelope status is available, and only four statuses have an
        /// entry.
        /// </summary>
        private readonly Dictionary<string, string> _invoiceStatusCodes = new Dictionary<string, string>();
        /// <summary>
        /// Maps the service's "ACTION - RESULT" status text to the program's status enum. Several
        /// texts share a target, for example both "ACCEPTED - SUCCEED" and "ACCEPT - SUCCEED"
        /// become KabulEdildi.
        /// </summary>
        private readonly Dictionary<string, EInvoiceStatusEnum> _invoiceStatusDescriptions = new Dictionary<string, EInvoiceStatusEnum>();
        private readonly Dictionary<string, string> _invoiceResponseDescriptions = new Dictionary<string, string>();
        /// <summary>
        /// Translates the program's content type choice to the client's enum. Every
        /// EFaturaIcerikTipi member used here has an entry, so indexing it does not throw for those
        /// four values.
        /// </summary>
        private readonly Dictionary<EFaturaIcerikTipi, INVOICE_CONTENT_TYPE> _invoiceContentTypes = new Dictionary<EFaturaIcerikTipi, INVOICE_CONTENT_TYPE>();


        private const string UnitGb = "GB";
        private const string SendTypeEInvoice = "E-Fatura";
        private const string SendTypeEArsiv = "E-Arşiv";
        /// <summary>
        /// Sent only inside the Login request built by CreateSession.
        /// </summary>
        private const string SecretKey = "<EDM_SECRET_KEY>";
        /// <summary>
        /// Substring searched for in untyped fault messages to detect an authentication refusal by
        /// the service.
        /// </summary>
        private const string AuthenticatedError = "The caller was not authenticated by the service.";

        public EInvoiceEDMService()
        {
            _invoiceContentTypes.Add(EFaturaIcerikTipi.PDF, INVOICE_CONTENT_TYPE.PDF);
            _invoiceContentTypes.Add(EFaturaIcerikTipi.XML, INVOICE_CONTENT_TYPE.XML);
            _invoiceContentTypes.Add(EFaturaIcerikTipi.HTML, INVOICE_CONTENT_TYPE.HTML);
            _invoiceContentTypes.Add(EFaturaIcerikTipi.NONE, INVOICE_CONTENT_TYPE.NONE);

            _invoiceStatusDescriptions.Add("ACCEPTED - SUCCEED", EInvoiceStatusEnum.KabulEdildi);
            _invoiceStatusDescriptions.Add("ACCEPT - SUCCEED", EInvoiceStatusEnum.KabulEdildi);
            _invoiceStatusDescriptions.Add("RECEIVE - SUCCEED", EInvoiceStatusEnum.Alindi);
            _invoiceStatusDescriptions.Add("REJECT - SUCCEED", EInvoiceStatusEnum.Reddedildi);
            _invoiceStatusDescriptions.Add("REJECTED - SUCCEED", EInvoiceStatusEnum.Reddedildi);
            _invoiceStatusDescriptions.Add("CANCELLED - SUCCEED", EInvoiceStatusEnum.IptalEdildi);
            _invoiceStatusDescriptions.Add("LOAD - SUCCEED", EInvoiceStatusEnum.Taslak);
            _invoiceStatusDescriptions.Add("SEND - SUCCEED", EInvoiceStatusEnum.Gonderildi);
            _invoiceStatusDescriptions.Add("SEND - FAILED", EInvoiceStatusEnum.GonderimHata);
            _invoiceStatusDescriptions.Add("SEND - WAIT_APPLICATION_RESPONSE", EInvoiceStatusEnum.KabulRetBekliyor);
            _invoiceStatusDescriptions.Add("SEND - WAIT_GIB_RESPONSE", EInvoiceStatusEnum.Isleniyor);
            _invoiceStatusDescriptions.Add("SEND - WAIT_SYSTEM_RESPONSE", EInvoiceStatusEnum.Isleniyor);
            _invoiceStatusDescriptions.Add("SEND - PROCESSING", EInvoiceStatusEnum.Isleniyor);
            _invoiceStatusDescriptions.Add("ACCEPT - PROCESSING", EInvoiceStatusEnum.KabulIletiliyor);
            _invoiceStatusDescriptions.Add("REJECT - PROCESSING", EInvoiceStatusEnum.RetIletiliyor);
            _invoiceStatusDescriptions.Add("PROCESSING - WAIT_GIB_RESPONSE", EInvoiceStatusEnum.SistemYanitiIletiliyor);
            _invoiceStatusDescriptions.Add("RECEIVE - WAIT_APPLICATION_RESPONSE", EInvoiceStatusEnum.KabulRetBekliyor);
            _invoiceStatusDescriptions.Add("PACKAGE - PROCESSING", EInvoiceStatusEnum.Isleniyor);
            _invoiceStatusDescriptions.Add("PACKAGE - FAIL", EInvoiceStatusEnum.GonderimHata);
            _invoiceStatusDescriptions.Add("UNKNOWN - UNKNOWN", EInvoiceStatusEnum.Isleniyor);

            _invoiceStatusCodes.Add("CANCELLED - SUCCEED", "-2");
            _invoiceStatusCodes.Add("LOAD - SUCCEED", "-1");
            _invoiceStatusCodes.Add("SEND - PROCESSING", "1000");
            _invoiceStatusCodes.Add("PACKAGE - PROCESSING", "1000");
        }

        /// <summary>
        /// Central gateway for every service call: it resolves the named method on the client by
        /// reflection and passes the request as its single argument. The caller casts the returned
        /// object to the expected response type. Reflection wraps any exception thrown by the
        /// client method in TargetInvocationException, which is why each handler below inspects
        /// InnerException.
        /// </summary>
        private object CallServiceMethod(string method, REQUEST request)
        {
            try
            {
                // The header is rebuilt on every attempt, so a retry after CreateSession carries
                // the new session id rather than the one that failed.
                request.REQUEST_HEADER = CreateRequestHeader();

                // If no public method has this name, the null-conditional yields null instead of
                // throwing.
                return _service.GetType().GetMethod(method)?.Invoke(_service, new object[] {request});
            }
            catch (TargetInvocationException e) when (e.InnerException is System.ServiceModel.FaultException<REQUEST_ERRORType>)
            {
                // Typed faults carry a structured error code and long description in Detail. This
                // handler must come before the untyped FaultException handler, because
                // FaultException<T> derives from FaultException and would otherwise be caught
                // there.
                var customDetail = ((System.ServiceModel.FaultException<REQUEST_ERRORType>) e.InnerException).Detail;
                if (customDetail == null)
                {
                    throw new EInvoiceException("EDM Servislerinde bir hata oluştu. Lütfen iletişime geçiniz.", e);
                }

                if (EdmErrorCodes.NoSession.Contains(customDetail.ERROR_CODE))
                {
                    // Post-increment allows five re-logins: counts 0 through 4 retry, and at 5 the
                    // fault falls through to the log and throw below. The retry is a recursive
                    // call, so any fault it raises propagates out of this catch block rather than
                    // into the sibling handlers.
                    if (_sessionTryCount++ < 5)
                    {
                        // CreateSession itself calls this method with "Login", so a login that
                        // fails with a no-session code also consumes retries from the same
                        // counter.
                        CreateSession();
                        return CallServiceMethod(method, request);
                    }
                }
                
                Log.Error($"Servis çağrısı sırasında hata oluştu. Hata: {customDetail.ERROR_CODE} - {customDetail.ERROR_LONG_DES}", e);
                // The raw code and description are turned into a user-facing message; the leading
                // newline separates it from whatever text the caller prefixes.
                var customMessage = EdmErrorCodes.GetMessage(customDetail.ERROR_CODE, customDetail.ERROR_LONG_DES);
                throw new EInvoiceException(Environment.NewLine + customMessage, e);
            }
            catch (TargetInvocationException e) when (e.InnerException is System.ServiceModel.FaultException)
            {
                // Untyped faults have no error code, so only the message text is available to
                // recognise the authentication case.
                var faultMessage = e.InnerException?.Message;
                if (faultMessage != null && faultMessage.Contains(AuthenticatedError))
                {
                    Log.Error("EDM için portal kullanıcısı ile web servis kullanıcısı aynı olmamalı. Eğer kullanıcınız aynıysa lütfen EDM teknik temsilcinizden web servis yetkisi olan özel kullanıcı temin ediniz.", e);
                    throw new EInvoiceException("EDM için portal kullanıcısı ile web servis kullanıcısı aynı olmamalı. Eğer kullanıcınız aynıysa lütfen EDM teknik temsilcinizden web servis yetkisi olan özel kullanıcı temin ediniz.", e);
                }

                throw new EInvoiceException("EDM servislerinde bir hata oluştu. Lütfen teknik destekle iletişime geçiniz.", e);
            }
            catch (TargetInvocationException e)
            {
                // The request body is left out of the log for LoginRequest so the user name and
                // password are not written out; the header is always logged.
                Log.Error($"EDM Servis çağrısı sırasında hata oluştu. Çağrılan metod: {method}, Request: {(request is LoginRequest ? "" : request.ToXml())}, Header: {request.REQUEST_HEADER.ToXml()}", e);
                // This branch rethrows as TargetInvocationException rather than EInvoiceException,
                // so callers catching only EInvoiceException will not catch it.
                throw new TargetInvocationException($"EDM Servislerinde bir hata oluştu. Lütfen iletişime geçiniz.", e);
            }
            catch (Exception e)
            {
                // Reached for failures outside the reflected call as well, such as an exception
                // while building the header.
                Log.Error($"EDM Servis çağrısı sırasında beklenmeyen hata oluştu. Metod: {method}", e);
                throw new EInvoiceException("EDM Servislerinde bir hata oluştu. Lütfen iletişime geçiniz.", e);
            }
        }

        /// <summary>
        /// Logs in with the stored credentials and stores the returned session id. On success it
        /// resets the retry counter and marks the connection active; on an empty id it logs the
        /// return code and warnings and marks the connection inactive.
        /// </summary>
        private void CreateSession()
        {
            // Resetting first means the Login request header carries "0" rather than a stale id
            // the service has already rejected.
            _sessionId = "0";
            var response = (LoginResponse) CallServiceMethod("Login", new LoginRequest()
            {
                USER_NAME = EczaneAyarlari.Ayarlar.efatura_kullanici_adi,
                PASSWORD = EczaneAyarlari.Ayarlar.efatura_kullanici_sifre,
                SECRET_KEY = SecretKey
            });

            if (!string.IsNullOrEmpty(response.SESSION_ID))
            {
                _sessionId = response.SESSION_ID;
                _sessionTryCount = 0;
                EFaturaConnectionAktif = true;
            }
            else
            {
                Log.Error("Session oluşturulamadı.ReturnCode:{0} Warning:{1}", response?.REQUEST_RETURN?.RETURN_CODE,
                    response?.REQUEST_RETURN?.WARNINGS);
                EFaturaConnectionAktif = false;
            }
        }

        /// <summary>
        /// Wraps the converted invoice in a one-element array and submits it. A return code of 0
        /// reports Isleniyor (still processing) because the final outcome arrives later; any other
        /// code reports Gonderilemedi.
        /// </summary>
        protected override EInvoiceStatus Send(EInvoice eFatura, string destinationUrn)
        {
            var invoices = new List<INVOICE>();

            INVOICE inv = ConvertInvoice(eFatura, destinationUrn);
            invoices.Add(inv);

            var sendInvoiceRequest = new SendInvoiceRequest()
            {
                INVOICE = invoices.ToArray()
            };

            var response = (SendInvoiceResponse) CallServiceMethod("SendInvoice", sendInvoiceRequest);
            if (response.REQUEST_RETURN.RETURN_CODE == 0)
            {
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor,"","");
            }

            return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi,"","");
        }

        /// <summary>
        /// Cancels by UUID alone. Success means the service returned no warnings array at all; any
        /// warnings array, even an empty one, reports Gonderilemedi with the warnings joined by
        /// commas.
        /// </summary>
        public override EInvoiceStatus CancelInvoice(EFaturaTuru efaturaTuru, string UUID)
        {
            var invoiceRequest = new CancelInvoiceRequest();
            invoiceRequest.INVOICE = new INVOICE[]
            {
                new INVOICE()
                {
                    UUID = UUID
                }
            };

            var cancelResponse = (CancelInvoiceResponse) CallServiceMethod("CancelInvoice", invoiceRequest);
            if (cancelResponse.REQUEST_RETURN.WARNINGS == null)
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.SistemYanitiIletiliyor, "", "");

            return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, "",
                string.Join(",", cancelResponse.REQUEST_RETURN?.WARNINGS));
        }


        /// <summary>
        /// Looks up the identifier with user type "PK" and returns its aliases. Aliases containing
        /// the fixed alias string are dropped only if at least one other alias exists: [A, fixed]
        /// gives [A], while [fixed] alone is returned unchanged.
        /// </summary>
        public override List<string> GetEInvoiceAliasList(string vknTckn)
        {
            var checkUserRequest = new CheckUserRequest
            {
                USER = new GIBUSER
                {
                    IDENTIFIER = vknTckn,
                    TYPE = "PK"

                }
            };

            var users = (GIBUSER[]) CallServiceMethod("CheckUser", checkUserRequest);
            if (users.Any(x => !x.ALIAS.Contains("defaultgb@gmail.com")))
            {
                users = users.Where(x => !x.ALIAS.Contains("defaultgb@gmail.com")).ToArray();
            }

            return users.Select(x => x.ALIAS).ToList();
        }

        /// <summary>
        /// The invoice is first uploaded as a draft through LoadInvoice, which throws if the
        /// upload's return code is not 0. The draft is then read back by DocumentID from the
        /// outgoing direction in the requested format; NONE asks for the header only.
        /// </summary>
        public override RALSARELPreviewResponse PreviewInvoice(EInvoice eFatura, EFaturaIcerikTipi previewType,
            string destinationUrn)
        {
            LoadInvoice(eFatura, destinationUrn);

            var getInvoiceRequest = new GetInvoiceRequest()
            {
                INVOICE_SEARCH_KEY = new GetInvoiceRequestINVOICE_SEARCH_KEY()
                {
                    ID = eFatura.DocumentID,
                    DIRECTION = "OUT"
                },
                INVOICE_CONTENT_TYPE = _invoiceContentTypes[previewType],
                HEADER_ONLY = previewType.Equals(EFaturaIcerikTipi.NONE) ? "Y" : "N"
            };

            // An empty result array gives null here, which the next check turns into an exception.
            var getInvoiceResponse = ((INVOICE[]) CallServiceMethod("GetInvoice", getInvoiceRequest)).FirstOrDefault();

            if (getInvoiceResponse == null)
            {
                throw new EInvoiceException("E-fatura taslağı bulunamadı.");
            }

            return new RALSARELPreviewResponse()
            {
                previewContent = getInvoiceResponse.CONTENT?.Value,
                status = getInvoiceResponse.HEADER.STATUS,
                success = true
            };
        }

        /// <summary>
        /// Converts and uploads the invoice as a draft without sending it. Any non-zero return code
        /// throws, so callers can rely on the draft existing once this returns.
        /// </summary>
        private LoadInvoiceResponse LoadInvoice(EInvoice eFatura, string destinationUrn)
        {
            var inv = ConvertInvoice(eFatura, destinationUrn);

            var invoices = new List<INVOICE>();
            invoices.Add(inv);

            var loadInvoiceRequest = new LoadInvoiceRequest()
            {
                INVOICE = invoices.ToArray()
            };

            var loadInvoiceResponse = (LoadInvoiceResponse) CallServiceMethod("LoadInvoice", loadInvoiceRequest);
            if (loadInvoiceResponse.REQUEST_RETURN.RETURN_CODE != 0)
            {
                throw new EInvoiceException("Taslak yükleme işlemleri sırasında bir hata oluştu.");
            }

            return loadInvoiceResponse;
        }

        /// <summary>
        /// Builds the client invoice object: sender tax number and source alias come from the
        /// settings, receiver from the customer record, and the content is the invoice XML encoded
        /// as UTF-8 bytes.
        /// </summary>
        private INVOICE ConvertInvoice(EInvoice eFatura, string destinationUrn)
        {
            //FROM ->  Gönderici Posta Kutusu Adresi
            //TO ->  Alıcı Posta Kutusu Adresi

            INVOICE inv = new INVOICE()
            {

                ID = eFatura.DocumentID,
                UUID = eFatura.UUID,
                HEADER = new INVOICEHEADER()
                {
                    SENDER = EczaneAyarlari.Ayarlar.efatura_vkn,
                    FROM = EczaneAyarlari.Ayarlar.efatura_source_urn, //gönderici alias
                    RECEIVER = eFatura.CustomerInfo.VknTckn,
                    TO = destinationUrn,
                    EARCHIVE = eFatura.isEArchive(),
                    MOBILE = null
                },
                CONTENT = new base64Binary()
                {
                    Value = System.Text.Encoding.UTF8.GetBytes(eFatura.ToEInvoiceXML())
                },
            };
            return inv;
        }

        /// <summary>
        /// Looks up an outgoing invoice by document number, choosing the e-archive or e-invoice
        /// direction from the type. When several invoices share the number, the one with the latest
        /// EInvoiceCreateDate is returned; no match returns null.
        /// </summary>
        public override RalsarelResponseDocument GetOutboundInvoice(EFaturaTuru eFaturaTuru, string documentID,
            EFaturaIcerikTipi contentType)
        {
            var response = new RalsarelResponseDocument();

            var res = GetInvoice(new GetInvoiceRequestINVOICE_SEARCH_KEY
            {
                DIRECTION = (eFaturaTuru.Equals(EFaturaTuru.EARSIV)) ? "OUT-EARCHIVE" : "OUT-EINVOICE",
                ID = documentID,
                READ_INCLUDED = true,
                READ_INCLUDEDSpecified = true
            }, contentType);

            // OrderBy is ascending, so LastOrDefault picks the newest. For example, creation dates
            // of the 1st and the 5th return the 5th.
            if (res.Count > 1) return res.OrderBy(x => x.EInvoiceCreateDate).LastOrDefault();
            return res.FirstOrDefault();
        }

        /// <summary>
        /// Looks up one invoice by UUID. Incoming invoices always use "IN" whatever the invoice
        /// type; outgoing ones are split by type. Multiple matches resolve to the newest creation
        /// date, as in GetOutboundInvoice.
        /// </summary>
        public override RalsarelResponseDocument GetInvoice(EFaturaTuru eFaturaTuru, EFaturaYonu efaturaYonu, string UUID,
            EFaturaIcerikTipi contentType)
        {
            var response = new RalsarelResponseDocument();

            var res = GetInvoice(new GetInvoiceRequestINVOICE_SEARCH_KEY
            {
                DIRECTION = (efaturaYonu.Equals(EFaturaYonu.GELEN))
                    ? "IN"
                    : (eFaturaTuru.Equals(EFaturaTuru.EARSIV))
                        ? "OUT-EARCHIVE"
                        : "OUT-EINVOICE",
                UUID = UUID,
                READ_INCLUDED = true,
                READ_INCLUDEDSpecified = true
            }, contentType);

            if (res.Count > 1) return res.OrderBy(x => x.EInvoiceCreateDate).LastOrDefault();
            return res.FirstOrDefault();
        }

        /// <summary>
        /// Builds a list query. An e-archive type takes precedence over direction, so an e-archive
        /// request with direction GELEN still searches "OUT-EARCHIVE".
        /// </summary>
        public override List<RalsarelResponseDocument> GetInvoiceList(EInvoiceQueryRequest queryRequest)
        {
            var invoiceRequest = new GetInvoiceRequestINVOICE_SEARCH_KEY
            {
                DIRECTION = (queryRequest.InvoiceType.Equals(EFaturaTuru.EARSIV)) ? "OUT-EARCHIVE" :
                    (queryRequest.Direction.Equals(EFaturaYonu.GELEN)) ? "IN" : "OUT-EINVOICE",
                ID = string.IsNullOrEmpty(queryRequest.DocumentId) ? null : queryRequest.DocumentId,
                CR_START_DATE = queryRequest.StartDate,
                CR_START_DATESpecified = (queryRequest.DateType == EFaturaTarihTuru.AlinmaTarihi),
                CR_END_DATE = queryRequest.EndDate,
                CR_END_DATESpecified = (queryRequest.DateType == EFaturaTarihTuru.AlinmaTarihi),
                START_DATE = queryRequest.StartDate,
                START_DATESpecified = (queryRequest.DateType == EFaturaTarihTuru.FaturaTarihi),
                END_DATE = queryRequest.EndDate,
                END_DATESpecified = (queryRequest.DateType == EFaturaTarihTuru.FaturaTarihi),
                READ_INCLUDED = true,
                READ_INCLUDEDSpecified = true,
            };
            // Lists are fetched header-only.
            return GetInvoice(invoiceRequest, EFaturaIcerikTipi.NONE);
        }
        

        /// <summary>
        /// Runs the search and converts the results. For incoming searches it makes a second call
        /// that excludes read invoices, and flags as read every invoice missing from that unread
        /// set, since the service does not report the read state directly in the first result.
        /// </summary>
        private List<RalsarelResponseDocument> GetInvoice(GetInvoiceRequestINVOICE_SEARCH_KEY invoiceSearchKey,
            EFaturaIcerikTipi contentType)
        {
            var getInvoiceRequest = new GetInvoiceRequest()
            {
                HEADER_ONLY = contentType.Equals(EFaturaIcerikTipi.NONE) ? "Y" : "N",
                INVOICE_CONTENT_TYPE = contentType.Equals(EFaturaIcerikTipi.NONE) ? INVOICE_CONTENT_TYPE.XML : _invoiceContentTypes[contentType],
                INVOICE_SEARCH_KEY = invoiceSearchKey
            };
            INVOICE[] responseDocuments = (INVOICE[])CallServiceMethod("GetInvoice", getInvoiceRequest);

            if (invoiceSearchKey.DIRECTION.Equals("IN"))
            {
                // This mutates the same request object, so the second call repeats every other
                // filter and differs only in excluding read invoices.
                getInvoiceRequest.INVOICE_SEARCH_KEY.READ_INCLUDED = false;
                INVOICE[] unReadInvoiceList = (INVOICE[])CallServiceMethod("GetInvoice", getInvoiceRequest);
                
                // For example, if all results are IDs {1, 2, 3} and unread are {2}, invoices 1 and
                // 3 get MARKED = true, which later becomes ReadState "1".
                responseDocuments.Where(x=> !unReadInvoiceList.Select(y=>y.ID).ToList().Contains(x.ID)).ToList()
                    .ForEach(x=> x.HEADER.MARKED = true);
            }
            
            return ConvertToRalsarelDocument(responseDocuments);
        }

        /// <summary>
        /// Fetches the envelope activity list for an invoice. Any failure, including one
        /// CallServiceMethod would raise after its session retries, returns null. A missing
        /// envelope then falls back to the status code table instead of aborting the conversion of
        /// a whole list.
        /// </summary>
        private InvoiceEnvelopeActivityListEntity[] GetEnvelope(string invoiceUuid)
        {
            try
            {
                var request = new GetEnvelopeRequest()
                {
                    UUID = invoiceUuid
                };

                return (InvoiceEnvelopeActivityListEntity[]) CallServiceMethod("GetEnvelope", request);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// True when the service returns at least one user record for the identifier. No user type
        /// or unit filter is set, unlike the other CheckUser calls.
        /// </summary>
        public override bool IsEInvoiceUser(string vknTckn)
        {
            var request = new CheckUserRequest()
            {
                USER = new GIBUSER()
                {
                    IDENTIFIER = vknTckn
                }
            };

            return ((GIBUSER[]) CallServiceMethod("CheckUser", request)).Any();
        }

        /// <summary>
        /// A new client transaction id is generated for every request, including each retry. The
        /// action date is local time, and its Specified flag is set so the serializer includes it.
        /// </summary>
        private REQUEST_HEADERType CreateRequestHeader()
        {
            return new REQUEST_HEADERType()
            {
                SESSION_ID = _sessionId,
                CLIENT_TXN_ID = Guid.NewGuid().ToString(),
                APPLICATION_NAME = "RENMEZA RXEYS",
                CHANNEL_NAME = $"Eczane-{EczaneAyarlari.Ayarlar.eczane_adi}",
                HOSTNAME = "RXEYS v2.0",
                ACTION_DATE = DateTime.Now,
                ACTION_DATESpecified = true,
                REASON = $"E-Fatura/E-Arşiv İşlemleri",
                COMPRESSED = "N"
            };
        }

        /// <summary>
        /// Updating reuses the base class's SendInvoice path with the same arguments.
        /// </summary>
        protected override EInvoiceStatus Update(EInvoice eFatura, string destinationUrn)
        {
            return SendInvoice(eFatura, destinationUrn);
        }

        public override int GetCreditCount()
        {
            var request = new CheckCounterRequest();
            var response = (CheckCounterResponse) CallServiceMethod("CheckCounter", request);

            // Returns the remaining counter value reported by the service.
            return response.COUNTER_LEFT;
        }

        /// <summary>
        /// Never throws: any failure, including a service fault, is logged and reported as
        /// NoResponse.
        /// </summary>
        public override EInvoiceStatus GetInvoiceStatus(EFaturaTuru eFaturaTuru, EFaturaYonu eFaturaYonu, string UUID)
        {
            try
            {

                var response = (GetInvoiceStatusResponse) CallServiceMethod("GetInvoiceStatus",
                    new GetInvoiceStatusRequest
                    {
                        INVOICE = new INVOICE()
                        {
                            UUID = UUID
                        }
                    }
                );

                // Passing the e-archive profile code lets GetInvoiceState report Imzalandi for a
                // sent e-archive invoice. Otherwise an empty string is passed, which never matches
                // that code.
                return GetInvoiceState(response.INVOICE_STATUS.STATUS, response.INVOICE_STATUS.GIB_STATUS_CODE.ToString(), response.INVOICE_STATUS.STATUS_DESCRIPTION, (eFaturaTuru.Equals(EFaturaTuru.EARSIV)) ? EInvoiceProfileCode.EARSIVFATURA.ToString() : "");
            }
            catch (Exception e)
            {
                Log.Error("[GetInvoiceStatus] - " + UUID + "'li faturanın durumuna ulaşılamadı.", e);
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.NoResponse,"","");
            }
        }

        /// <summary>
        /// Resolves the caller's source alias and invoice series prefixes. The alias prefers the
        /// first entry not containing the fixed alias string, falls back to the first entry of any
        /// kind, and is null when the service returns no users.
        /// </summary>
        public override RALSARELCustomerInfoResponse GetCustomerInfo(string vknTckn)
        {
            var request = new CheckUserRequest()
            {
                USER = new GIBUSER()
                {
                    IDENTIFIER = vknTckn,
                    UNIT = UnitGb
                }
            };

            var users = (GIBUSER[]) CallServiceMethod("CheckUser", request);
            GIBUSER user = users.FirstOrDefault();
            if (users.Any(x => !x.ALIAS.Contains("defaultgb@gmail.com")))
            {
                user = users.Where(x => !x.ALIAS.Contains("defaultgb@gmail.com")).First();
            }


            // Series are requested for the current calendar year only.
            var serialRequest = new GetInvoiceSerialRequest() {YEAR = DateTime.Now.Year};

            var serialResponse = (GetInvoiceSerialResponse) CallServiceMethod("GetInvoiceSerial", serialRequest);

            var response = new RALSARELCustomerInfoResponse()
            {
                sourceUrn = user?.ALIAS
            };

            // Blank series codes are skipped, and send types other than the two known constants
            // are ignored. Each kept code is stored as both key and value in the list for its send
            // type.
            foreach (var serial in serialResponse.Items)
            {
                if (!string.IsNullOrWhiteSpace(serial.INVOICESERIALCODE))
                {
                    if (serial.INVOİCESENDTYPE.Equals(SendTypeEInvoice))
                    {
                        response.EFaturaPrefixList.Add(serial.INVOICESERIALCODE, serial.INVOICESERIALCODE);
                    }
                    else if (serial.INVOİCESENDTYPE.Equals(SendTypeEArsiv))
                    {
                        response.EArsivPrefixList.Add(serial.INVOICESERIALCODE, serial.INVOICESERIALCODE);
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Returns the last used sequence number for a prefix, year and send type. A null response,
        /// a null item list or an empty item list all give 0.
        /// </summary>
        public override int GetLastInvoiceId(EFaturaTuru efaturaTuru, string prefix, int year)
        {
            var request = new GetInvoiceSerialRequest()
            {
                INVOICESENDTYPE = (efaturaTuru.Equals(EFaturaTuru.EFATURA)) ? SendTypeEInvoice : SendTypeEArsiv,
                INVOICESERIALCODE = prefix,
                YEAR = year
            };

            var response = (GetInvoiceSerialResponse) CallServiceMethod("GetInvoiceSerial", request);
            // Only the first returned item is read.
            return response?.Items?.FirstOrDefault()?.LASTSERIALUSED ?? 0;
        }

        /// <summary>
        /// Sends an acceptance or rejection for a received invoice, using the enum member's name as
        /// the status text and an empty description list. Success again means the warnings array is
        /// null.
        /// </summary>
        protected override EInvoiceServiceReponse SendAppResponse(string uuid, EFaturaTicariIslemTuru islemTuru)
        {
            var request = new SendInvoiceResponseWithServerSignRequest()
            {
                STATUS = islemTuru.ToString(),
                INVOICE = new INVOICE[]
                {
                    new INVOICE()
                    {
                        UUID = uuid
                    }
                },
                DESCRIPTION = new string[]
                {
                }
            };

            var response = (SendInvoiceResponseWithServerSignResponse) CallServiceMethod(
                "SendInvoiceResponseWithServerSign", request);

            return new EInvoiceServiceReponse()
            {
                success = response.REQUEST_RETURN.WARNINGS == null,
                statusDesc = response.REQUEST_RETURN.WARNINGS != null
                    ? string.Join(",", response.REQUEST_RETURN?.WARNINGS)
                    : ""
            };
        }


        /// <summary>
        /// Sets the read mark on each listed UUID: OKUNDU sends Y and anything else sends N. The
        /// valueSpecified flag is needed for the mark value to be serialized.
        /// </summary>
        public override EInvoiceServiceReponse MarkEInvoice(List<string> eInvoiceUuidList, EFaturaYonu direction,
            EFaturaIsaret okumaDurum)
        {
            var uuidList = new List<INVOICE>();

            foreach (string uuid in eInvoiceUuidList)
            {
                uuidList.Add(new INVOICE(){UUID = uuid});
            }

            var response = (MarkInvoiceResponse) CallServiceMethod("MarkInvoice", new MarkInvoiceRequest
            {
                MARK = new MarkInvoiceRequestMARK
                {
                    value = okumaDurum.Equals(EFaturaIsaret.OKUNDU)
                        ? MarkInvoiceRequestMARKValue.Y
                        : MarkInvoiceRequestMARKValue.N,
                    valueSpecified = true,
                    INVOICE = uuidList.ToArray()
                }
            });

            return new EInvoiceServiceReponse()
            {
                success = response.REQUEST_RETURN.WARNINGS == null,
                statusDesc = response.REQUEST_RETURN.WARNINGS != null
                    ? string.Join(",", response.REQUEST_RETURN?.WARNINGS)
                    : ""
            };
        }

        /// <summary>
        /// Converts service invoices into the program's document model. It makes one GetEnvelope
        /// call per invoice to obtain an envelope status code. A null input array gives an empty
        /// list.
        /// </summary>
        public List<RalsarelResponseDocument> ConvertToRalsarelDocument(INVOICE[] responseDocuments)
        {
            var response = new List<RalsarelResponseDocument>();

            if (responseDocuments != null)
                foreach (var invoice in responseDocuments)
                {
                    var envelope = GetEnvelope(invoice.UUID);

                    string envelopeStatus = null;

                    // Only the first envelope activity entry is used for the status code.
                    if (envelope is { Length: > 0 })
                    {
                        var envelopeStatusInt = envelope[0].EnvelopeStatus;
                        envelopeStatus = envelopeStatusInt.ToString();
                    }


                    // When the envelope gives no code or "-1", the code comes from the fallback
                    // table. TryGetValue sets the value to null when the status has no entry, so a
                    // "-1" for an unlisted status ends up null. For example, "SEND - PROCESSING"
                    // yields "1000".
                    if (string.IsNullOrEmpty(envelopeStatus) || envelopeStatus.Equals("-1"))
                    {
                        _invoiceStatusCodes.TryGetValue(invoice.HEADER.STATUS, out envelopeStatus);
                    }

                    response.Add(new RalsarelResponseDocument()
                    {
                        UUID = invoice.UUID,
                        DocumentID = invoice.ID,
                        InvoiceStatus = GetInvoiceState(invoice.HEADER.STATUS, envelopeStatus, invoice.HEADER.STATUS_DESCRIPTION, invoice.HEADER.PROFILEID),
                        envelopeUuid = invoice.HEADER.ENVELOPE_IDENTIFIER,
                        EInvoiceDocumentProfile = invoice.HEADER.PROFILEID,
                        EInvoiceCreateDate = invoice.HEADER.CDATE,
                        InvoinceDate = invoice.HEADER.ISSUE_DATE,
                        sourceId = invoice.HEADER.SENDER,
                        sourceUrn = invoice.HEADER.FROM,
                        sourceTitle = invoice.HEADER.SUPPLIER,
                        EInvoiceDestinationId = invoice.HEADER.RECEIVER,
                        destinationTitle = invoice.HEADER.CUSTOMER,
                        destinationUrn = invoice.HEADER.TO,
                        TotalPayableAmount = invoice.HEADER.PAYABLE_AMOUNT.Value.ToString(),
                        cause = invoice.HEADER.RESPONSE_DESCRIPTION,
                        contentType = invoice.CONTENT?.contentType,
                        documentContent = invoice.CONTENT?.Value,
                        emailSentDate = invoice.HEADER.EARCHIVE_REPORT_SENDDATE.ToString(),
                        CancelState = invoice.HEADER.STATUS.Split('-').FirstOrDefault()?.Trim()=="CANCELLED" ? "1" : "",
                        cancelDate = invoice.HEADER.CANCEL_EARCHIVE_REPORT_SENDDATE.ToString(),
                        documentTypeCode = invoice.HEADER.INVOICE_TYPE.ToUpper().TurkceKarakterToIngilizceKarakter(),
                        ReadState = invoice.HEADER.MARKED ? "1" : "0",
                        sendingType = invoice.HEADER.INVOICE_SEND_TYPE
                    });
                }

            return response;
        }

        /// <summary>
        /// Translates status text to the program's enum. Text missing from the table leaves the
        /// enum at its default (zero) value. A sent e-archive invoice is reported as Imzalandi
        /// instead of Gonderildi. profileCode must not be null, since Equals is called on it.
        /// </summary>
        private EInvoiceStatus GetInvoiceState(string status, string statusCode, string statusDesc, string profileCode)
        {
            _invoiceStatusDescriptions.TryGetValue(status, out var invoiceStatus);

            if (profileCode.Equals(EInvoiceProfileCode.EARSIVFATURA.ToString()) && invoiceStatus.Equals(EInvoiceStatusEnum.Gonderildi))
            {
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Imzalandi,statusCode, statusDesc);
            }

            return EInvoiceStatus.GenerateInvoiceStatus(invoiceStatus,statusCode, statusDesc);
        }
    }

}
