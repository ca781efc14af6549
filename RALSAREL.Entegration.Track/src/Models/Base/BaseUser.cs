using RALSAREL.Common.Objects.Attributes;

namespace RALSAREL.Entegration.Track.Models.Base
{
    /// <summary>
    /// The profile of the pharmacy the events belong to. DistinctId names it to the service and is
    /// sent beside the profile, not inside it.
    /// </summary>
    public abstract class BaseUser
    {
        [EJsonIgnore]
        public string DistinctId { get; set; }

        public abstract string PharmacyName { get; set; }
        public abstract string PharmacistName { get; set; }
        public abstract string Email { get; set; }
        public abstract string Region { get; set; }
        public abstract string City { get; set; }
        public abstract string Timezone { get; set; }
        public abstract string DbTimezone { get; set; }
        public abstract string EFaturaEntegrator { get; set; }
        public abstract string YazarKasa { get; set; }
        public abstract bool UtsAktif { get; set; }
        public abstract bool IsMultiPharmacyMode { get; set; }

        public abstract void SetUserProps();
    }
}
