/*
 * Starts the RX services stub server once per test run and seeds the database rows its tests need.
 * Start writes a JSON data file for the server from this run's unique values. The seeding methods
 * put matching rows in the database, so the barcode, the price 45.60 and the TCKN 10000000146
 * appear on both sides. Start connects the database on every call but starts the server only on
 * the first; ProductId and SeedPrescriptionSale need that connection.
 */
using System;
using System.IO;
using System.Text;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>
    /// The RX services stand-in (stubs/RxServices) on the tests' port (8115, as the App.config service links name it),
    /// started once with a data file of this run's unique values, and the database.
    /// </summary>
    public static class RxServicesSupport
    {
        public const int Port = 8115;

        /// <summary>Unique per test run: prescription numbers, barcodes and action ids carry it.</summary>
        public static readonly string Run = DateTime.Now.ToString("HHmmssfff");

        /// <summary>
        /// Run is always nine digits, so PadLeft leaves it as it is and the barcode is 86995 plus
        /// its first eight: Run 101530123 gives 8699510153012.
        /// </summary>
        public static string Barcode => "86995" + Run.PadLeft(8, '0').Substring(0, 8);
        /// <summary>
        /// Takes the first eight digits of Run plus one: Run 101530123 gives 10153013, and at most
        /// 23595999 + 1, well within an int.
        /// </summary>
        public static int EcpActionId => int.Parse(Run.Substring(0, 8)) + 1;
        public static readonly DateTime EcpDate = new DateTime(2026, 12, 1, 10, 15, 0);

        /// <summary>
        /// Set only after the server has started and while the lock is held, so a start that throws
        /// leaves it false.
        /// </summary>
        private static bool _started;

        public static void Start()
        {
            TestSupport.ConnectDatabase();
            // The lock makes concurrent callers wait, so the file is written and the server
            // started once.
            lock (typeof(RxServicesSupport))
            {
                if (_started)
                    return;
                // The file name carries Run, so each run writes its own data file in the temp
                // folder.
                string data = Path.Combine(Path.GetTempPath(), "rxservices_" + Run + ".json");
                File.WriteAllText(data, @"{
  ""farmainbox"": {
    ""receteTipleri"": [
      { ""rtid"": ""1"", ""adi"": ""C Grubu Sıralı Dağıtım"", ""siraVar"": ""1"", ""siraKimde"": ""baska-eczane"", ""siraIletisim"": ""0312 000 00 00"", ""limit"": ""10"" },
      { ""rtid"": ""2"", ""adi"": ""Yurtdışı Sigortalı Normal"", ""siraVar"": ""0"", ""siraKimde"": """", ""siraIletisim"": """", ""limit"": ""100"" }
    ],
    ""ilaclar"": [ { ""barkod"": """ + Barcode + @""", ""isim"": ""TEST İLAÇ 39"", ""fiyat"": ""45.60"" } ]
  },
  ""ecp"": { ""receteler"": [ {
    ""_ActionID"": " + EcpActionId + @", ""_ActionDate"": """ + EcpDate.ToString("dd.MM.yyyy HH:mm:ss") + @""", ""_CurrentStep"": 1, ""_SiteID"": ""TOBB"",
    ""_TCID"": ""10000000146"", ""_PatientNo"": 5501, ""_PatientName"": ""Ayşe Deniz Yılmaz"", ""_DrNo"": ""D" + Run + @""",
    ""_ProtocolNO"": ""P" + Run + @""", ""_PrescriptionDate"": """ + EcpDate.ToString("dd.MM.yyyy") + @""", ""_DrugGivenDate"": """ + EcpDate.ToString("dd.MM.yyyy HH:mm:ss") + @""",
    ""returnDrugs"": [ { ""_Barcode"": """ + Barcode + @""", ""_DataMatrix"": """", ""_Amount"": ""1"", ""_EndDate"": ""31.12.2026"", ""_FoundationCost"": ""36.48"", ""_PatientCost"": ""9.12"" } ]
  } ] },
  ""mediclaim"": { ""receteler"": [] }
}", Encoding.UTF8);
                // The server's Main is started on Port, with the port and the data file path as
                // its arguments.
                TestSupport.StartServer(RxServicesStub.Program.Main, Port, Port.ToString(), data);
                _started = true;
            }
        }

        /// <summary>This run's product (barcode Barcode), added on first use.</summary>
        public static int ProductId()
        {
            // Looks the product up by barcode and, when none is found, inserts it and its price
            // row in one statement. The public price 36.48 plus the patient's 9.12 in the ECP data
            // make up the 45.60.
            return Convert.ToInt32(TestSupport.Scalar("select urun_id from ralsarel_tbl_mustahzar_temel where urun_barkod = @p0 limit 1", Barcode)
                ?? TestSupport.Scalar("with u as (insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, eczane_fiyat, kamu_fiyat, depocu_fiyat) values (@p0, 'TEST İLAÇ 39', 45.60, 36.48, 30) returning urun_id), " +
                    "f as (insert into ralsarel_tbl_urun_fiyat (urun_id, fiyat_tarih, eczane_fiyat, kamu_fiyat, depocu_fiyat, kdv) select urun_id, '2026-01-01', 45.60, 36.48, 30, 10 from u) select urun_id from u", Barcode));
        }

        /// <summary>
        /// A prescribed sale of this run's product: the product, patient, doctor, hospital, sale,
        /// prescription (number ISLEMNO) and one line; gives the sale id.
        /// </summary>
        public static int SeedPrescriptionSale(string islemNo, DateTime receteTarihi, DateTime ilacAlimTarihi)
        {
            // Every call inserts a new patient, doctor, hospital, sale, prescription and line, all
            // on the one product.
            int urunId = ProductId();
            // The chained inserts hand the new ids on. The sale takes the patient's id, the
            // prescription takes those of the sale, patient, doctor and hospital, and the line
            // takes the sale's. The drug date doubles as the transaction date, and the total 45.60
            // and amount to pay 36.48 match the product's prices.
            return Convert.ToInt32(TestSupport.Scalar(@"with h as (insert into ralsarel_tbl_cari_hasta (tckn, adi, soyadi) values ('10000000146', 'Ayşe', 'Yılmaz') returning id),
                d as (insert into ralsarel_tbl_cari_doktor (adi, soyadi, doktor_diploma_no) values ('Ali', 'Kaya', 'D39') returning id),
                t as (insert into ralsarel_tbl_cari_hastane (hastaneno, hastaneadi) values ('11223344', 'Test Hastanesi') returning id),
                f as (insert into ralsarel_tbl_satis_fatura (islem_tipi, receteli, hasta_id) select 4, true, h.id from h returning id),
                r as (insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, doktor_id, hastane_id, islem_no, recete_tarihi, ilac_alim_tarihi, islem_tarihi, toplam_tutar, odenecek_tutar)
                      select f.id, h.id, d.id, t.id, @p0, @p1, @p2, @p2, 45.60, 36.48 from f, h, d, t returning fatura_id),
                k as (insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, yazilan_adet, verilen_adet, secilmis_satis_fiyati)
                      select f.id, @p3, 1, 1, 45.60 from f returning satis_fatura_id)
                select fatura_id from r", islemNo, receteTarihi, ilacAlimTarihi, urunId));
        }
    }
}
