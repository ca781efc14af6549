/*
 * Wraps the e-invoice REST service behind one method per operation. The constructor builds a
 * static HttpClient from the TurkcellEFaturaService app setting, adds the x-api-key header and
 * asks for JSON. Every method then builds a path from TurkcellEndPoint, creates a new
 * TurkcellEFaturaRestHelperGeneric for its result type and calls it with that shared client. Typed
 * calls return what the helper produces for that type, while document downloads wrap the raw text
 * or stream in a GetUBLResponse. Only the constructor sets the client, so an instance must exist
 * before any call goes out.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.EFaturaTurkcell.Model.Request;
using RALSAREL.Entegration.EFaturaTurkcell.Model.Response;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;

namespace RALSAREL.Entegration.EFaturaTurkcell.Service
{
    public class TurkcellRestService
    {
        /// <summary>
        /// Shared by all instances. It stays null until the first constructor runs, and each later
        /// construction replaces it with a new client for every instance, including ones built
        /// earlier.
        /// </summary>
        public static HttpClient client;
        /// <summary>
        /// Read once per instance, when the instance is created. The explicit cast throws
        /// InvalidCastException if Ayarlar holds another type, and a later settings change reaches
        /// only instances built after it.
        /// </summary>
        private string turkcellApiKey = ((RALSAREL.Common.StaticData.Ayarlar.RalsarelAyarlarKeyValue)RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar).efatura_kullanici_sifre;
        private string ApiKeyName = "x-api-key";
        public TurkcellRestService()
        {
            // AppSettings gives null for a missing key, and new Uri(null) then throws
            // ArgumentNullException, so a missing setting fails here rather than at the first
            // call.
            client = new HttpClient { BaseAddress = new Uri(ConfigurationManager.AppSettings["TurkcellEFaturaService"]) };
            // TryAddWithoutValidation skips the header format check, so the key value is sent as
            // given. The client is new, so no earlier value is present.
            client.DefaultRequestHeaders.TryAddWithoutValidation(ApiKeyName, turkcellApiKey);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            
        }
        #region ENTEGRATION
        #region Taslak Fatura
        /// <summary>
        /// Posts the multipart form to the outgoing invoice path, handing the form to the helper as
        /// is.
        /// </summary>
        public GidenEFaturaPostUBLResponse GidenEFaturaPostUBL(MultipartFormDataContent form)
        {
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse>();
            return helperGeneric.MakePostRequest(TurkcellEndPoint.GidenEFaturaPostUBL, form, client);
        }
        /// <summary>
        /// The uuid fills the single slot, so abc gives /v1/outboxinvoice/abc, and the body is sent
        /// with POST through MakePostRequest.
        /// </summary>
        public GidenEFaturaPostUBLResponse GidenEFaturaPutUBL(MultipartFormDataContent gidenEFaturaPostUBLRequest, string uuid)
        {
            string endpoint = string.Format(TurkcellEndPoint.GidenEFaturaPutUBL, uuid);
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse>();
            return helperGeneric.MakePostRequest(endpoint, gidenEFaturaPostUBLRequest, client);
        }
        #endregion

        #region EArsiv Fatura
        public GidenEFaturaPostUBLResponse eArsivPostUBL(MultipartFormDataContent gidenEFaturaPostUBLRequest)
        {
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse>();
             return helperGeneric.MakePostRequest(TurkcellEndPoint.eArsivPostUBL, gidenEFaturaPostUBLRequest, client);
        }
        /// <summary>
        /// Same pattern on the e-archive path: abc gives /v2/earchive/abc, still sent with POST.
        /// </summary>
        public GidenEFaturaPostUBLResponse eArsivPutUBL(MultipartFormDataContent gidenEFaturaPostUBLRequest, string uuid)
        {
            string endpoint = string.Format(TurkcellEndPoint.eArsivPutUBL, uuid);
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaPostUBLResponse>();
            return helperGeneric.MakePostRequest(endpoint, gidenEFaturaPostUBLRequest, client);
        }
        #endregion
        #endregion
        #region LIST and ITEM
        #region EARSIV
        /// <summary>
        /// The parameter is appended with no separator, so it must start with a question mark:
        /// ?page=1 gives /v1/earchive/list?page=1, while page=1 would give /v1/earchive/listpage=1.
        /// Null, empty or whitespace-only input leaves the bare path.
        /// </summary>
        public GetEarsivListMain eArsivGetList(string queryStringParameter = null)
        {
            string query = string.IsNullOrWhiteSpace(queryStringParameter) ? TurkcellEndPoint.eArsivGetList : TurkcellEndPoint.eArsivGetList + queryStringParameter;
            TurkcellEFaturaRestHelperGeneric<GetEarsivListMain> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GetEarsivListMain>();
            return helperGeneric.MakeGetRequest(query, null, client);
        }
        #endregion

        #region Diğer
        public List<GetPrefixListResponse> GetPrefixList()
        {
            TurkcellEFaturaRestHelperGeneric<List<GetPrefixListResponse>> helperGeneric = new TurkcellEFaturaRestHelperGeneric<List<GetPrefixListResponse>>();
            return helperGeneric.MakeGetRequest(TurkcellEndPoint.GetPrefixList, null, client);
        }
        public GetCustomerInfoResponse GetCustomerInfo()
        {
            TurkcellEFaturaRestHelperGeneric<GetCustomerInfoResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GetCustomerInfoResponse>();
            return helperGeneric.MakeGetRequest(TurkcellEndPoint.GetCustomerInfo, null, client);
        }
        /// <summary>
        /// The identifier is inserted into the identifier query without URL escaping.
        /// </summary>
        public GibAliasEArsivItemTKCN GibUserWithTCKNorVKN(string tkcn)
        {
            string endpoint = string.Format(TurkcellEndPoint.GibUserWithTCKNorVKN, tkcn);
            TurkcellEFaturaRestHelperGeneric<GibAliasEArsivItemTKCN> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GibAliasEArsivItemTKCN>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }
        /// <summary>
        /// Reads the incoming invoice's UBL as text. GelenEFaturaGetPDF is the binary counterpart.
        /// </summary>
        public GetUBLResponse GelenEFaturaGetUBL(string id)
        {
            string endpoint = string.Format(TurkcellEndPoint.GelenEFaturaGetUBL, id);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStringResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseString = response };
        }
        /// <summary>
        /// The bool fills the second slot as True or False, so id abc with the default gives
        /// /v2/inboxinvoice/abc/html/True. The HTML comes back as text in ResponseString.
        /// </summary>
        public GetUBLResponse GelenEFaturaGetHTML(string id, bool isStandartXslt = true)
        {
            string endpoint = string.Format(TurkcellEndPoint.GelenEFaturaGetHTML, id, isStandartXslt);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStringResponse(endpoint, null, client);

            return new GetUBLResponse { ResponseString = response };
        }

        /// <summary>
        /// The PDF is returned as a Stream in ResponseByte and ResponseString stays null. The
        /// string type argument does not change the Stream return of MakeGetRequestStreamResponse.
        /// </summary>
        public GetUBLResponse GelenEFaturaGetPDF(string id, bool isStandartXslt = true)
        {
            string endpoint = string.Format(TurkcellEndPoint.GelenEFaturaGetPDF, id, isStandartXslt);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStreamResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseByte = response };
        }
        /// <summary>
        /// E-archive status uses the same response type as the outgoing status call.
        /// </summary>
        public GidenEFaturaGetStatusResponse eArsivGetStatus(string id)
        {
            string endpoint = string.Format(TurkcellEndPoint.eArsivGetStatus, id);
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaGetStatusResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaGetStatusResponse>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }
        #region UBL HTML PDF
        public GetUBLResponse eArsivGetUBL(string id)
        {
            string endpoint = string.Format(TurkcellEndPoint.eArsivGetUBL, id);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStringResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseString = response };
        }
        /// <summary>
        /// Formats the bool as True or False into the second slot, the same way as
        /// GelenEFaturaGetHTML.
        /// </summary>
        public GetUBLResponse eArsivGetHTML(string id, bool isStandartXslt = true)
        {
            string endpoint = string.Format(TurkcellEndPoint.eArsivGetHTML, id, isStandartXslt);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStringResponse(endpoint, null, client);

            return new GetUBLResponse { ResponseString = response };
        }

        /// <summary>
        /// Uses byte[] as the helper's type argument where the HTML call uses string. Either way
        /// the stream method returns a Stream, which is stored in ResponseByte.
        /// </summary>
        public GetUBLResponse eArsivGetPDF(string id, bool isStandartXslt = true)
        {
            string endpoint = string.Format(TurkcellEndPoint.eArsivGetPDF, id, isStandartXslt);
            TurkcellEFaturaRestHelperGeneric<byte[]> helperGeneric = new TurkcellEFaturaRestHelperGeneric<byte[]>();
            var response = helperGeneric.MakeGetRequestStreamResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseByte = response };
        }
        #endregion
        /// <summary>
        /// Reads the outgoing invoice's UBL as text rather than as a stream.
        /// </summary>
        public GetUBLResponse GidenEFaturaGetUBL(string id)
        {
            string endpoint = string.Format(TurkcellEndPoint.GidenEFaturaGetUBL, id);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStringResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseString = response };
        }
        public GetUBLResponse GidenEFaturaGetPDF(string id, bool isStandartXslt = true)
        {
            string endpoint = string.Format(TurkcellEndPoint.GidenEFaturaGetPDF, id, isStandartXslt);
            TurkcellEFaturaRestHelperGeneric<byte[]> helperGeneric = new TurkcellEFaturaRestHelperGeneric<byte[]>();
            var response = helperGeneric.MakeGetRequestStreamResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseByte = response };
        }
        public GetUBLResponse GidenEFaturaGetHTML(string id, bool isStandartXslt = true)
        {
            string endpoint = string.Format(TurkcellEndPoint.GidenEFaturaGetHTML, id, isStandartXslt);
            TurkcellEFaturaRestHelperGeneric<string> helperGeneric = new TurkcellEFaturaRestHelperGeneric<string>();
            var response = helperGeneric.MakeGetRequestStringResponse(endpoint, null, client);
            return new GetUBLResponse { ResponseString = response };
        }

        public GidenEFaturaGetStatusResponse GidenEFaturaGetStatus(string id)
        {
            string endpoint = string.Format(TurkcellEndPoint.GidenEFaturaGetStatus, id);
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaGetStatusResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaGetStatusResponse>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }

        /// <summary>
        /// Incoming status is read into the outgoing status response type.
        /// </summary>
        public GidenEFaturaGetStatusResponse GelenEFaturaGetStatus(string id)
        {
            string endpoint = string.Format(TurkcellEndPoint.GelenEFaturaGetStatus, id);
            TurkcellEFaturaRestHelperGeneric<GidenEFaturaGetStatusResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GidenEFaturaGetStatusResponse>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }
        /// <summary>
        /// The cancel request travels as the body of a PUT, whereas the draft creation calls post
        /// multipart forms.
        /// </summary>
        public EArsivSilResponse EArsivTaslakSil(TurkcellEArsivSilRequest eFaturaDeleteRequest)
        {
            TurkcellEFaturaRestHelperGeneric<EArsivSilResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<EArsivSilResponse>();
            return helperGeneric.MakePutRequest(TurkcellEndPoint.EArsivTaslakSil, eFaturaDeleteRequest, client);
        }
        /// <summary>
        /// Same query rule as eArsivGetList: the parameter needs its own leading question mark, and
        /// null or whitespace leaves the bare path.
        /// </summary>
        public GetGidenEFaturaListMain GidenEFaturaGetList(string queryStringParameter = null)
        {
            string query = string.IsNullOrWhiteSpace(queryStringParameter) ? TurkcellEndPoint.GidenEFaturaGetList : TurkcellEndPoint.GidenEFaturaGetList + queryStringParameter;
            TurkcellEFaturaRestHelperGeneric<GetGidenEFaturaListMain> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GetGidenEFaturaListMain>();
            return helperGeneric.MakeGetRequest(query, null, client);
        }
        /// <summary>
        /// Uses IsNullOrEmpty, unlike the e-archive and outgoing list calls, so a whitespace-only
        /// parameter is appended to the path instead of being dropped.
        /// </summary>
        public GetGelenEFaturaListMain GelenEFaturaGetList(string queryStringParameter = null)
        {
            string query = string.IsNullOrEmpty(queryStringParameter) ? TurkcellEndPoint.GelenEFaturaGetList : TurkcellEndPoint.GelenEFaturaGetList + queryStringParameter;
            TurkcellEFaturaRestHelperGeneric<GetGelenEFaturaListMain> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GetGelenEFaturaListMain>();
            return helperGeneric.MakeGetRequest(query, null, client);
        }
        /// <summary>
        /// Appends the parameter with no check. Concatenating null adds nothing, so null gives the
        /// bare draftlist path.
        /// </summary>
        public GetGidenEFaturaListMain TaslakEFaturaGetList(string queryParameter)
        {
            var endpoint = TurkcellEndPoint.TaslakEFaturaGetList + queryParameter;
            TurkcellEFaturaRestHelperGeneric<GetGidenEFaturaListMain> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GetGidenEFaturaListMain>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }
        #region Ticari
        /// <summary>
        /// The request object is passed as the body of a call made through MakeGetRequest, so it
        /// goes out with the GET verb.
        /// </summary>
        public GelenTicariFaturaResponse GelenTicariFaturaCevapPost(TurkcellGelenTicariFaturaRequest request)
        {
            TurkcellEFaturaRestHelperGeneric<GelenTicariFaturaResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<GelenTicariFaturaResponse>();
            return helperGeneric.MakeGetRequest(TurkcellEndPoint.GelenTicariFaturaCevapPost, request, client);
        }

        #endregion
        /// <summary>
        /// Formats the id and the flag into the query: abc and true give
        /// /v1/inboxinvoice/readunreadinvoicelist?ids=abc&amp;isRead=True, sent as GET with no
        /// body.
        /// </summary>
        public EmptyResponse GelenEFaturaReadAs(string id, bool isRead)
        {
            var endpoint = string.Format(TurkcellEndPoint.GelenEFaturaReadAs,id,isRead);
            TurkcellEFaturaRestHelperGeneric<EmptyResponse> helperGeneric = new TurkcellEFaturaRestHelperGeneric<EmptyResponse>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }
        /// <summary>
        /// The tckn is appended unescaped after identifier=, so 123 gives
        /// /v1/gibuser/getuseraliases/?identifier=123.
        /// </summary>
        public List<UserAliases> GetUserAliases(string tckn)
        {
            var endpoint = TurkcellEndPoint.GetUserAliases + tckn;
            TurkcellEFaturaRestHelperGeneric<List<UserAliases>> helperGeneric = new TurkcellEFaturaRestHelperGeneric<List<UserAliases>>();
            return helperGeneric.MakeGetRequest(endpoint, null, client);
        }

        #endregion
        #endregion
    }
}
