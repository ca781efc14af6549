/*
 * Converts between the text form of a pharmaceutical carrier code (application identifiers "01"
 * GTIN, "21" serial, "17" expiry date, "10" batch) and the qr_kod database object and its related
 * view, report and response types. CodeToQRObject parses one string by cutting the fixed
 * 14-character GTIN and then splitting the rest into identifier-prefixed pieces that fillObject
 * writes onto one shared object. When the text has no '&' or '-' separator, tryToFillObject first
 * finds the "17" that really starts the expiry field, so a '&' can be inserted before it. The
 * QRObjectToCode overloads and QRObjectListToCodeList build the reverse string, and ParseQRCode
 * sorts raw scanner input by kind.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Helpers.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Helpers
{
    public class QRObjectCreateHelper
    {
        /// <summary>
        /// Left-pads with zeros to 14 characters, e.g. "12345" gets nine zeros; values of 14 or
        /// more characters come back unchanged, and null gives an empty string.
        /// </summary>
        public static string OnDorteTamamla(string value)
        {
            string sifirlar = "";
            if (value != null)
            {
                for (int i = 0; i < 14 - value.Length; i++)
                {
                    sifirlar = sifirlar + "0";
                }
            }
            return sifirlar + value;
        }

        /// <summary>
        /// Returns null instead of throwing when any step fails, such as input shorter than 16
        /// characters, a piece shorter than two characters or a bad date.
        /// </summary>
        public static ralsarel_tbl_qr_kod CodeToQRObject(string code)
        {
            code = !String.IsNullOrEmpty(code) ? code.Trim() : code;
            ralsarel_tbl_qr_kod qrCode = new ralsarel_tbl_qr_kod();
            try
            {
                // Assumes the first two characters are the "01" identifier, so the GTIN is always
                // characters 2 to 15.
                qrCode.global_ticaret_numarasi = code.Substring(2, 14);
                code = code.Substring(16);

                // Without separators, the serial and expiry fields run together. For
                // "21SER1725123110LOT", "17" is found at 5, tryToFillObject returns
                // "1725123110LOT", and the '&' turns the text into "21SER&1725123110LOT".
                if (!code.Contains('&') && !code.Contains('-'))
                {
                    int miadIndex = code.IndexOf("17");
                    // A "17" at position 1 starts inside the leading "21" identifier, so the
                    // search restarts after the first two characters, with the offset added back.
                    if (miadIndex == 1)
                    {
                        miadIndex = code.Substring(2).IndexOf("17") + 2;
                    }
                    else if (miadIndex < 3)
                    {
                        miadIndex = code.Substring(2).IndexOf("17", miadIndex) + 2;
                    }
                    string areaIndexWord = tryToFillObject(code.Substring(miadIndex));
                    code = code.Insert(code.IndexOf(areaIndexWord), "&");
                }
                var splittedcode = code.Split('&').ToList();
                // Falls back to '-' only when '&' produced a single piece, so text from
                // QRObjectToCode with miadOnundeTire set splits just before "17".
                splittedcode = splittedcode.Count() < 2 ? splittedcode[0].Split('-').ToList() : splittedcode;
                // Pieces may come in any order; a piece with an unknown prefix leaves the object
                // unchanged.
                foreach (string item in splittedcode)
                {
                    fillObject(item, qrCode);
                }
                return qrCode;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps only results that parsed, received an expiry date (miad still at DateTime.MinValue
        /// means no "17" piece was read) and carry a batch number. Blank strings are skipped
        /// without parsing.
        /// </summary>
        public static List<ralsarel_tbl_qr_kod> CodesToQrObject(List<string> code)
        {
            List<ralsarel_tbl_qr_kod> qrList = new List<ralsarel_tbl_qr_kod>();
            foreach (string item in code)
            {
                if (!String.IsNullOrWhiteSpace(item))
                {
                    var obj = CodeToQRObject(item);
                    if (obj != null && obj.miad > DateTime.MinValue && !String.IsNullOrWhiteSpace(obj.parti_numarasi))
                    {
                        qrList.Add(obj);
                    }
                }
            }
            return qrList;
        }

        public static ralsarel_tbl_qr_kod ConvertMedulaQrToQrCode(ralsarel_tbl_medula_qr qr)
        {
            // Copies the four code fields and sets bulundugu_yer to -1.
            return new ralsarel_tbl_qr_kod() { global_ticaret_numarasi = qr.global_ticaret_numarasi, seri_numarasi = qr.seri_numarasi, parti_numarasi = qr.parti_numarasi, miad = qr.miad, bulundugu_yer = -1 };
        }

        public static List<ralsarel_tbl_qr_kod> ConvertProductItemToQrCodeList(List<Common.Objects.Product.ProductItem> productItems)
        {
            List<ralsarel_tbl_qr_kod> qrList = new List<ralsarel_tbl_qr_kod>();
            foreach (var item in productItems)
            {
                ralsarel_tbl_qr_kod tempItem = new ralsarel_tbl_qr_kod();
                tempItem.miad = item.QRCode.ExpirenceDate;
                tempItem.global_ticaret_numarasi = item.QRCode.GlobalTradeProductNo;
                tempItem.parti_numarasi = item.QRCode.PartyNumber;
                tempItem.seri_numarasi = item.QRCode.SerieNumber;
                int karekodDurum;
                // A WarningCodes value that is not a number leaves karekodDurum at 0, since
                // TryParse sets its output to zero on failure.
                int.TryParse(item.WarningCodes, out karekodDurum);
                tempItem.karekod_durum = karekodDurum;
                qrList.Add(tempItem);
            }
            return qrList;
        }

        /// <summary>
        /// Fields are joined without separators, so parsing this text back depends on the "17"
        /// search in CodeToQRObject.
        /// </summary>
        public static List<string> QRObjectListToCodeList(List<ralsarel_tbl_qr_kod> qrList)
        {
            List<string> codes = new List<string>();
            foreach (ralsarel_tbl_qr_kod item in qrList)
            {
                string code = "01" + item.global_ticaret_numarasi;
                code += "21" + item.seri_numarasi;
                code += "17" + item.miad.ToString("yyMMdd");
                code += "10" + item.parti_numarasi;
                codes.Add(code);
            }
            return codes;
        }

        /// <summary>
        /// Returns an empty string for null. With miadOnundeTire, "-" goes between serial and "17",
        /// e.g. "01"+GTIN+"21SER-17251231"+"10LOT", which CodeToQRObject can split without
        /// guessing.
        /// </summary>
        public static string QRObjectToCode(ralsarel_tbl_qr_kod qrObject, bool miadOnundeTire)
        {
            string ToCode = "";
            if (qrObject != null)
            {
                ToCode = "01" + qrObject.global_ticaret_numarasi;
                ToCode += "21" + qrObject.seri_numarasi;
                if (miadOnundeTire)
                {
                    ToCode += "-";
                }
                ToCode += "17" + qrObject.miad.ToString("yyMMdd");
                ToCode += "10" + qrObject.parti_numarasi;
            }
            return ToCode;
        }

        public static string QRObjectToCode(ralsarel_tbl_qr_kod qrObject)
        {
            return QRObjectToCode(qrObject, false);
        }

        /// <summary>
        /// Members are bound at run time, so any object exposing global_ticaret_numarasi,
        /// seri_numarasi, miad and parti_numarasi works. A missing member fails only when called,
        /// and a statically typed qr_kod argument still picks the typed overload above.
        /// </summary>
        public static string QRObjectToCode(dynamic qrObject)
        {
            string ToCode = "";
            if (qrObject != null)
            {
                ToCode = "01" + qrObject.global_ticaret_numarasi;
                ToCode += "21" + qrObject.seri_numarasi;
                ToCode += "17" + qrObject.miad.ToString("yyMMdd");
                ToCode += "10" + qrObject.parti_numarasi;
            }
            return ToCode;
        }

        /// <summary>
        /// Same layout built from the report view, whose fields are named gtin, seri_no and
        /// parti_no.
        /// </summary>
        public static string QRObjectToCode(ralsarel_view_rpt_emanet qrObject)
        {
            string ToCode = "";
            if (qrObject != null)
            {
                ToCode = "01" + qrObject.gtin;
                ToCode += "21" + qrObject.seri_no;
                ToCode += "17" + qrObject.miad.ToString("yyMMdd");
                ToCode += "10" + qrObject.parti_no;
            }
            return ToCode;
        }

        /// <summary>
        /// Sets one field from a piece whose first two characters name it. A "17" piece can also
        /// hold the following field, for example "1725123110LOT" sets the date and then recurses on
        /// "10LOT" to set the batch.
        /// </summary>
        private static void fillObject(string codeSplitted, ralsarel_tbl_qr_kod qrCode)
        {
            string code = codeSplitted.Substring(0, 2);
            switch (code)
            {
                case "21":
                    qrCode.seri_numarasi = codeSplitted.Substring(2);
                    break;
                case "10":
                    qrCode.parti_numarasi = codeSplitted.Substring(2);
                    break;
                case "17":
                    string year = codeSplitted.Substring(2, 2);
                    string month = codeSplitted.Substring(4, 2);
                    string day = codeSplitted.Substring(6, 2);
                    // Day "00" stands for the whole month: the date is read as the first day, then
                    // one month is added and one day taken away, so "250200" gives the last day of
                    // February 2025.
                    if (day == "00")
                    {
                        qrCode.miad = (year + month + "01").GetDateFromDateFormat();
                        qrCode.miad = qrCode.miad.AddMonths(1).AddDays(-1);
                    }
                    else
                    {
                        qrCode.miad = codeSplitted.Substring(2, 6).GetDateFromDateFormat();
                    }
                    if (codeSplitted.Length > 8)
                    {
                        fillObject(codeSplitted.Substring(8), qrCode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Given text starting with "17", finds the "17" whose six date characters are followed by
        /// the batch identifier "10" and whose date parses, then returns the text from that point.
        /// Text that does not start with "17" comes back unchanged.
        /// </summary>
        private static string tryToFillObject(string codeSplitted)
        {
            try
            {
                string code = codeSplitted.Substring(0, 2);
                switch (code)
                {
                    case "17":
                        string year = codeSplitted.Substring(2, 2);
                        string month = codeSplitted.Substring(4, 2);
                        string day = codeSplitted.Substring(6, 2);
                        string miadGun = codeSplitted.Substring(8, 2);
                        // A candidate not followed by "10" is dropped, and the search moves to the
                        // next "17" after its first two characters. If none is left, the text
                        // after the dropped "17" is returned.
                        if (miadGun != "10")
                        {
                            codeSplitted = codeSplitted.Substring(2);
                            int areaIndex = codeSplitted.IndexOf("17");
                            if (areaIndex >= 0)
                            {
                                codeSplitted = codeSplitted.Substring(areaIndex);
                                codeSplitted = tryToFillObject(codeSplitted);
                            }
                            return codeSplitted;
                        }

                        if (day == "00")
                        {
                            DateTime pdate = (year + month + "01").GetDateFromDateFormat();
                        }
                        else
                        {
                            DateTime pdd = codeSplitted.Substring(2, 6).GetDateFromDateFormat();
                        }
                        break;
                }
            }
            catch (Exception)
            {
                codeSplitted = codeSplitted.Substring(2);
                int areaIndex = codeSplitted.IndexOf("17");
                if (areaIndex >= 0)
                {
                    codeSplitted = codeSplitted.Substring(areaIndex);
                    codeSplitted = tryToFillObject(codeSplitted);
                }
                return codeSplitted;
            }

            return codeSplitted;
        }

        public static RALSAREL.Common.BusinessMessages.ITS.CheckStatus.QrCheckResponseItem ConvertQrKodToCheckResponseItem(object o)
        {
            // Reads the properties from the runtime type of o, not from the response type. Only
            // properties with a setter are copied.
            var propsList = o.GetType().GetProperties();
            RALSAREL.Common.BusinessMessages.ITS.CheckStatus.QrCheckResponseItem newItem = new Common.BusinessMessages.ITS.CheckStatus.QrCheckResponseItem();
            foreach (var item in propsList)
            {
                if (item.CanWrite)
                {
                    item.SetValue(newItem, item.GetValue(o, null), null);
                }
            }
            return newItem;
        }

        /// <summary>
        /// Throws if seri_numarasi is null, because of ToUpper. Status and entry user are fixed at
        /// -1, and only the serial is uppercased.
        /// </summary>
        public static ralsarel_tbl_sayim_karekod_bilgi QrToQrBilgi(ralsarel_tbl_qr_kod qr_kod, int urun_id, int altsayimId)
        {
            return new ralsarel_tbl_sayim_karekod_bilgi()
            {
                urun_id = urun_id,
                seri_numarasi = qr_kod.seri_numarasi.ToUpper(),
                parti_numarasi = qr_kod.parti_numarasi,
                miad = qr_kod.miad,
                durum = -1,
                global_ticaret_numarasi = qr_kod.global_ticaret_numarasi,
                giris_kullanici = -1,
                sayim_bilgi_id = altsayimId
            };
        }

        /// <summary>
        /// Same mapping as QrToQrBilgi, but builds the view type.
        /// </summary>
        public static ralsarel_view_sayim_karekod_bilgi QrToQrViewBilgi(ralsarel_tbl_qr_kod qr_kod, int urun_id, int altsayimId)
        {
            return new ralsarel_view_sayim_karekod_bilgi()
            {
                urun_id = urun_id,
                seri_numarasi = qr_kod.seri_numarasi.ToUpper(),
                parti_numarasi = qr_kod.parti_numarasi,
                miad = qr_kod.miad,
                durum = -1,
                global_ticaret_numarasi = qr_kod.global_ticaret_numarasi,
                giris_kullanici = -1,
                sayim_bilgi_id = altsayimId
            };
        }

        /// <summary>
        /// The view copy leaves out bulundugu_yer, while TakasQrCodeToQrCode below carries it back.
        /// </summary>
        public static List<ralsarel_view_takas_qr_kod> QrCodeToTakasQrCode(List<ralsarel_tbl_qr_kod> qKodList)
        {
            List<ralsarel_view_takas_qr_kod> p = new List<ralsarel_view_takas_qr_kod>();
            foreach (var qr in qKodList)
            {
                p.Add(new ralsarel_view_takas_qr_kod()
                {
                    global_ticaret_numarasi = qr.global_ticaret_numarasi,
                    miad = qr.miad,
                    parti_numarasi = qr.parti_numarasi,
                    seri_numarasi = qr.seri_numarasi,
                    qr_code_id = qr.qr_code_id
                });
            }
            return p;
        }

        public static List<ralsarel_tbl_qr_kod> TakasQrCodeToQrCode(List<ralsarel_view_takas_qr_kod> qKodList)
        {
            List<ralsarel_tbl_qr_kod> p = new List<ralsarel_tbl_qr_kod>();
            foreach (var qr in qKodList)
            {
                p.Add(new ralsarel_tbl_qr_kod()
                {
                    global_ticaret_numarasi = qr.global_ticaret_numarasi,
                    miad = qr.miad,
                    parti_numarasi = qr.parti_numarasi,
                    seri_numarasi = qr.seri_numarasi,
                    qr_code_id = qr.qr_code_id,
                    bulundugu_yer = qr.bulundugu_yer
                });
            }
            return p;
        }

        /// <summary>
        /// The order of tests matters: text starting with "01" and longer than 18 characters counts
        /// as a QR code even if it is all digits. "9000999" is checked only for input that failed
        /// the digit test, so a long all-digit string holding it is a barcode. Null input throws.
        /// </summary>
        public static CodeType ParseQRCode(string input)
        {
            if (input.StartsWith("01") && input.Length > 18)
            {
                return CodeType.QRCode;
            }
            else if (IsDigitsOnly(input))
            {
                return CodeType.Barcode;
            }
            else if (input.Contains("9000999"))
            {
                return CodeType.Kofre;
            }
            else
            {
                return CodeType.NA;
            }
        }
        /// <summary>
        /// True only for ASCII digits 0 to 9 and a length of at least 8, so the empty string and
        /// short numbers both give false.
        /// </summary>
        static bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }

            if (str.Length < 8)
            {
                return false;
            }

            return true;
        }
    }
}
