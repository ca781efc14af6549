using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Session;
using System;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>
    /// The CI database for the users and settings tests: the jobs run through TransactionHelper as the
    /// main application runs them, logged in as a user of this run; rows of other areas are seeded
    /// with plain SQL and carry this run's unique values.
    /// </summary>
    public static class UsersSettingsSupport
    {
        /// <summary>
        /// Points the data layer at the CI database and logs in as a new user of type 1.
        /// </summary>
        public static int Connect()
        {
            TestSupport.ConnectDatabase();
            Tipler.BuildData();
            string name = "us" + Unique();
            int id = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi, kullanici_sifre, kullanici_tipi) values (@p0, '1234', 1) returning id", name);
            RalsarelSession.UserName = name;
            RalsarelSession.UserPassword = "1234";
            RalsarelSession.SessionGuid = Guid.NewGuid();
            RalsarelSession.SetUserId(id);
            RalsarelSession.SetUserType(1);
            return id;
        }

        public static int NewPatient(string adi = "Ayşe", int cinsiyeti = 1, bool smsOnay = true, string gsm = "05321112233")
        {
            return Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, cinsiyeti, dogum_tarihi, gsm1, sms_onay) " +
                       "values (@p0, @p1, @p2, @p3, '1980-05-04', @p4, @p5) returning id",
                       adi, "Test" + Unique(), "2" + Unique().Substring(2), cinsiyeti, gsm, smsOnay);
        }
    }
}
