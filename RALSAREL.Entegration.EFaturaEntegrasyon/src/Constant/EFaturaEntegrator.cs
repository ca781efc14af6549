/*
 * Picks the e-invoice entegrator implementation from the efatura_firma value in
 * EczaneAyarlari.Ayarlar and exposes it through a shared abstract base. Create reads the setting,
 * looks it up in a static table of constructor delegates and invokes the match, so each call
 * yields a fresh object. Unknown values are logged and then raise NotSupportedException.
 * Subclasses supply the signature and UBL extension arrays, while the settable VKN/TCKN and
 * address properties hold the entegrator's party details for callers to fill.
 */
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using System;
using System.Collections.Generic;
using System.Reflection;
using RALSAREL.Entegration.EFaturaEntegrasyon.Entities;
using Invoice = RALSAREL.Entegration.EfaturaEDM.Invoice;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Constant
{
    public abstract class EFaturaEntegrator
    {
        protected EFaturaEntegrator() { }
        /// <summary>
        /// Each read calls Create again, so it re-reads the setting and returns a new instance
        /// rather than a cached one.
        /// </summary>
        public static EFaturaEntegrator Entegrator => Instance();
        public static EFaturaEntegrator Instance()
        {
            return Create();
        }

        static readonly RalsarelLogger logger = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keys are the Tipler constants. A new subclass needs an entry here, otherwise Create
        /// throws for its setting value.
        /// </summary>
        static Dictionary<int, Func<EFaturaEntegrator>> _factory = new Dictionary<int, Func<EFaturaEntegrator>>
        {
            {RALSAREL.Common.StaticData.Tipler.EFaturaKolaysoft, () => new KolaySoftEntegrator()},
            {RALSAREL.Common.StaticData.Tipler.EFaturaEdm, () => new EDMEntegrator()},
            {RALSAREL.Common.StaticData.Tipler.EFaturaTurkcell, () => new TurkcellEfaturaEntegrator()}
        };
        public static EFaturaEntegrator Create()
        {
            // The cast throws InvalidCastException when Ayarlar is not RalsarelAyarlarKeyValue.
            int efatura_firma = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).efatura_firma;
            // Example: if efatura_firma equals Tipler.EFaturaTurkcell, the matching delegate runs
            // and a new TurkcellEfaturaEntegrator is returned.
            if(_factory.TryGetValue(efatura_firma,out Func<EFaturaEntegrator> entegrator))
            {
                return entegrator.Invoke();
            }
            // Logged before throwing, so the unmatched number is recorded even when the exception
            // is caught further up.
            logger.Error($"[EFaturaEntegrator] Create Firma no :{efatura_firma} sisteme tanımlanmamıştır.");
            throw new NotSupportedException($"Unknown efatura entegrator: {efatura_firma}");
        }
        public abstract Invoice.SignatureType[] CreateEntegratorSignature(string uuid);
        public abstract Invoice.UBLExtensionType[] CreateUblExtensionType();
        public string EntegratorVKN_TCKN { get; set; }
        public string EntegratorStreetName { get; set; }
        public string EntegratorCityName { get; set; }
        public string EntegratorCitySubdivisionName { get; set; }
        public string EntegratorCountryName { get; set; }
        public string EntegratorRoomName { get; set; }
        public string EntegratorBuildingName { get; set; }
        public string EntegratorBuildingNumber { get; set; }
        public string EntegratorPostalZone { get; set; }
    }
}
