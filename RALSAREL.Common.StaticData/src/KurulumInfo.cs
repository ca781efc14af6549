/*
 * Carries a user's installation and licence-period details as plain settable properties. Nothing
 * here derives KalanGun from the dates, so callers must keep these values consistent.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DependencyController;
using System;
using static RALSAREL.Common.Constants.Enums.ProjectEnums;

namespace RALSAREL.Common.StaticData
{
    public class KurulumInfo
    {
        public int UserId { get; set; }
        public int UserType { get; set; }
        public BayiTipleri BayiId { get; set; }
        public DateTime IlkKurulumTarihi { get; set; }
        public DateTime LisansBitisTarih { get; set; }
        public int KalanGun { get; set; }
    }
}
