using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using System;
using System.IO;

namespace RALSAREL.Tests.ItsRxws
{
    /// <summary>
    /// The ITS and RXWS stand-ins (stubs/Its, stubs/Rxws) on the tests' ports of App.config
    /// (ITSServisLinki, RXWSServiceLinki), started once with the data of Data/ItsRxws; the pharmacy's
    /// ITS user in the settings and the ITS answer codes built, as the main application has them.
    /// </summary>
    public static class StandIns
    {
        public const int ItsPort = 8113;
        public const int RxwsPort = 8114;
        public const string Gln = "8680380000017";
        public const string BaskaGln = "8680380000024";
        public const string Gtin = "08680380000011";

        static bool _basladi;

        public static void Baslat()
        {
            TestSupport.ConnectDatabase();
            if (!_basladi)
            {
                string veri = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ItsRxws");
                TestSupport.StartServer(ItsStub.Program.Main, ItsPort, ItsPort.ToString(), Path.Combine(veri, "its.json"));
                TestSupport.StartServer(RxwsStub.Program.Main, RxwsPort, RxwsPort.ToString(), Path.Combine(veri, "rxws.json"));
                ITSCevapKodlari.BuildCevapKodlari();
                _basladi = true;
            }

            TestSupport.SaveSettings("gln_no", Gln, "its_kullanici_adi", Gln, "its_sifre", "itssifre", "its_aciklama", "ItsRxws");
        }

        /// <summary>
        /// A QR code of this run (a new serial of the test product) stored in the database.
        /// </summary>
        public static ralsarel_tbl_qr_kod Karekod(string gtin = Gtin)
        {
            int urunId = Convert.ToInt32(TestSupport.Scalar("select coalesce((select urun_id from ralsarel_tbl_mustahzar_temel where urun_barkod = @p0 order by urun_id limit 1), 0)", gtin.Substring(1)));
            if (urunId == 0)
            {
                urunId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi) values (@p0, 'ORNEKOL 500 MG 20 TABLET') returning urun_id", gtin.Substring(1)));
            }

            var kod = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = gtin, miad = new DateTime(2030, 1, 31), parti_numarasi = "P38", seri_numarasi = TestSupport.Unique("S"), urun_id = urunId, bulundugu_yer = 1 };
            kod.qr_code_id = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, urun_id) values (@p0, @p1, @p2, @p3, @p4) returning qr_code_id",
                kod.global_ticaret_numarasi, kod.miad, kod.parti_numarasi, kod.seri_numarasi, kod.urun_id));
            return kod;
        }

        public static T Kolon<T>(ralsarel_tbl_qr_kod kod, string kolon)
        {
            return (T)TestSupport.Scalar("select " + kolon + " from ralsarel_tbl_qr_kod where qr_code_id = @p0", kod.qr_code_id);
        }
    }
}
