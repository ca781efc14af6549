// The client of the ITS (drug tracking system) notification services. Each notification is sent
// as JSON to the "ITSServisLinki" appSetting address followed by the operation name; the
// pharmacy's ITS user (ActiveUser) goes with the request. A call that fails throws to the caller.
namespace RALSAREL.Entegration.ITS.Entegration
{
    using Newtonsoft.Json;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Common.Objects.Product;
    using RALSAREL.Common.Objects.SystemTypes;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Net;
    using System.Text;

    /// <summary>
    /// The single transport for every ITS operation. The operation name is resolved against the
    /// setting as a relative URI: a setting ending in /its/ with MalAlim posts to .../its/MalAlim,
    /// while one ending in /its without the slash replaces that segment.
    /// </summary>
    public static class ItsServiceClient
    {
        /// <summary>
        /// The request is serialized by its runtime type, so fields a subclass adds
        /// (TargetStakeHolder, Document, DeactivationCode, TimeOut) are sent even though the
        /// parameter is typed as object. A missing setting, an unreachable service or a non-success
        /// status throws. An answer that deserializes to null is returned as null.
        /// </summary>
        public static TResponse Post<TResponse>(string operation, object request)
        {
            var address = new Uri(new Uri(ConfigurationManager.AppSettings["ITSServisLinki"]), operation);
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<TResponse>(client.UploadString(address, "POST", JsonConvert.SerializeObject(request)));
            }
        }
    }

    /// <summary>The fields every notification carries.</summary>
    public abstract class ItsBildirimRequest
    {
        public ITSUser ActiveUser { get; set; }
        public string StakeholderCode { get; set; }
        public List<ProductItem> Urunler { get; set; }
    }

    /// <summary>NotificationID is the number ITS gives the notification; Urunler come back with their answer codes.</summary>
    public abstract class ItsBildirimResponse
    {
        public string NotificationID { get; set; }
        public List<ProductItem> Urunler { get; set; }
    }

    /// <summary>
    /// Each operation has its own request and response pair. The pair adds no fields or only a few,
    /// and every response has the ItsBildirimResponse shape.
    /// </summary>
    public class MalAlimRequest : ItsBildirimRequest
    {
    }

    public class MalAlimResponse : ItsBildirimResponse
    {
    }

    /// <summary>
    /// Each static class here wraps one call. Its string is both the operation name and the last
    /// path segment of the address, so it has to match the service's route exactly.
    /// </summary>
    public static class MalAlim
    {
        public static MalAlimResponse ServiceEntegration(MalAlimRequest request)
        {
            return ItsServiceClient.Post<MalAlimResponse>("MalAlim", request);
        }
    }

    public class MalIadeRequest : ItsBildirimRequest
    {
        public string TargetStakeHolder { get; set; }
    }

    public class MalIadeResponse : ItsBildirimResponse
    {
    }

    public static class MalIade
    {
        public static MalIadeResponse ServiceEntegration(MalIadeRequest request)
        {
            return ItsServiceClient.Post<MalIadeResponse>("MalIade", request);
        }
    }

    public class MalDevirRequest : ItsBildirimRequest
    {
    }

    public class MalDevirResponse : ItsBildirimResponse
    {
    }

    public static class MalDevir
    {
        public static MalDevirResponse ServiceEntegration(MalDevirRequest request)
        {
            return ItsServiceClient.Post<MalDevirResponse>("MalDevir", request);
        }
    }

    public class MalDevirIptalRequest : ItsBildirimRequest
    {
    }

    public class MalDevirIptalResponse : ItsBildirimResponse
    {
    }

    public static class MalDevirIptal
    {
        public static MalDevirIptalResponse ServiceEntegration(MalDevirIptalRequest request)
        {
            return ItsServiceClient.Post<MalDevirIptalResponse>("MalDevirIptal", request);
        }
    }

    /// <summary>
    /// Sale and sale cancel send the same extra fields and differ only in the operation they are
    /// posted to.
    /// </summary>
    public class EczaneSatisRequest : ItsBildirimRequest
    {
        public string TargetStakeHolder { get; set; }
        public DocumentItem Document { get; set; }
    }

    public class EczaneSatisResponse : ItsBildirimResponse
    {
    }

    public static class EczaneSatis
    {
        public static EczaneSatisResponse ServiceEntegration(EczaneSatisRequest request)
        {
            return ItsServiceClient.Post<EczaneSatisResponse>("EczaneSatis", request);
        }
    }

    public class EczaneSatisIptalRequest : ItsBildirimRequest
    {
        public string TargetStakeHolder { get; set; }
        public DocumentItem Document { get; set; }
    }

    public class EczaneSatisIptalResponse : ItsBildirimResponse
    {
    }

    public static class EczaneSatisIptal
    {
        public static EczaneSatisIptalResponse ServiceEntegration(EczaneSatisIptalRequest request)
        {
            return ItsServiceClient.Post<EczaneSatisIptalResponse>("EczaneSatisIptal", request);
        }
    }

    /// <summary>
    /// Deactivation and its cancel carry the same three extra fields and differ only in the
    /// operation name.
    /// </summary>
    public class DeaktivasyonRequest : ItsBildirimRequest
    {
        public string DeactivationCode { get; set; }
        public string Description { get; set; }
        public DocumentItem Document { get; set; }
    }

    public class DeaktivasyonResponse : ItsBildirimResponse
    {
    }

    public static class Deaktivasyon
    {
        public static DeaktivasyonResponse ServiceEntegration(DeaktivasyonRequest request)
        {
            return ItsServiceClient.Post<DeaktivasyonResponse>("Deaktivasyon", request);
        }
    }

    public class DeaktivasyonIptalRequest : ItsBildirimRequest
    {
        public string DeactivationCode { get; set; }
        public string Description { get; set; }
        public DocumentItem Document { get; set; }
    }

    public class DeaktivasyonIptalResponse : ItsBildirimResponse
    {
    }

    public static class DeaktivasyonIptal
    {
        public static DeaktivasyonIptalResponse ServiceEntegration(DeaktivasyonIptalRequest request)
        {
            return ItsServiceClient.Post<DeaktivasyonIptalResponse>("DeaktivasyonIptal", request);
        }
    }

    public class CheckStatusRequest : ItsBildirimRequest
    {
        /// <summary>
        /// Travels in the JSON body only; it does not change how long the WebClient waits for the
        /// answer.
        /// </summary>
        public int TimeOut { get; set; }
    }

    public class CheckStatusResponse : ItsBildirimResponse
    {
    }

    public static class CheckStatus
    {
        public static CheckStatusResponse ServiceEntegration(CheckStatusRequest request)
        {
            return ItsServiceClient.Post<CheckStatusResponse>("CheckStatus", request);
        }
    }

    public class UrunDogrulamaRequest : ItsBildirimRequest
    {
    }

    public class UrunDogrulamaResponse : ItsBildirimResponse
    {
    }

    public static class UrunDogrulama
    {
        public static UrunDogrulamaResponse ServiceEntegration(UrunDogrulamaRequest request)
        {
            return ItsServiceClient.Post<UrunDogrulamaResponse>("UrunDogrulama", request);
        }
    }

    /// <summary>
    /// Does not derive from ItsBildirimRequest, so it sends no StakeholderCode or Urunler, only the
    /// user and the QR records to compare.
    /// </summary>
    public class StokKarsilastirmaRequest
    {
        public ITSUser ActiveUser { get; set; }
        public List<ralsarel_tbl_qr_kod> KontrolList { get; set; }
    }

    /// <summary>The stock state ITS reports for one QR code; qr_kod_status is the ITS answer code.</summary>
    public class StokDurumBilgi
    {
        public ralsarel_tbl_qr_kod qr_kod_item { get; set; }
        public int qr_kod_status { get; set; }
        public string GLN1 { get; set; }
        public string GLN2 { get; set; }
    }

    /// <summary>
    /// Does not derive from ItsBildirimResponse, so no NotificationID comes back. Each entry
    /// carries a QR record with its status and two GLN values.
    /// </summary>
    public class StokKarsilastirmaResponse
    {
        public List<StokDurumBilgi> StokDurumList { get; set; }
    }

    public static class StokKarsilastirma
    {
        public static StokKarsilastirmaResponse ServiceEntegration(StokKarsilastirmaRequest request)
        {
            return ItsServiceClient.Post<StokKarsilastirmaResponse>("StokKarsilastirma", request);
        }
    }

    /// <summary>The products of the ITS test system, as its test service lists them.</summary>
    public static class TestData
    {
        /// <summary>
        /// new object() serializes to {}, so the request body is empty JSON. A null answer becomes
        /// an empty list, so callers can enumerate the result without a null check.
        /// </summary>
        public static IEnumerable<ProductItem> GetTestProducts()
        {
            return ItsServiceClient.Post<List<ProductItem>>("TestUrunleri", new object()) ?? new List<ProductItem>();
        }
    }
}
