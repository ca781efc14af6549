namespace RALSAREL.Business.Transactions.RXWS.Lisans
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
    using System.Runtime.Serialization;

    /// <summary>
    /// Portal credentials for the licence renewal look-up of LisansYenilemeKontrolTransaction.
    /// </summary>
    [DataContract()]
    public class LisansYenilemeKontrolRequest : BaseBusinessRequest
    {
        public string RxPortalKullaniciAdi { get; set; }

        public string RxPortalKullaniciParola { get; set; }
    }

    /// <summary>
    /// The licence details read from the portal and the renewal month taken from their end date.
    /// </summary>
    [DataContract()]
    public class LisansYenilemeKontrolResponse : BaseBusinessResponse
    {
        public RxAppLicenceInfoResponse RxAppLicenceInfoResponse { get; set; }

        public string YenilemeAyi { get; set; }
    }
}
