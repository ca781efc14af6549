/*
 * Describes one receipt to be issued on a device: its operation, product lines and payments,
 * totals and discount, customer or information-receipt details, and the selected device. Its
 * identity comes from FisIslemBilgi, which Key and GetHashCode forward to, so FisIslemBilgi must
 * be set before either is used. The two static factories build the two shapes seen here: a
 * one-line receipt with an amount, and an information receipt with no product lines whose name
 * SatisNoBilgi reads. ReceiptResultData, InfoReceipt and YazarKasaObject are plain holders
 * alongside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Yazarkasa
{
    public class ReceiptData
    {
        public FisIslemBilgi FisIslemBilgi { get; set; }
        public List<SatisUrunBilgi> UrunBilgiler { get; set; }
        public List<SatisOdemeBilgi> OdemeBilgiler { get; set; }
        public decimal ToplamTutar { get; set; }
        public decimal IndirimTutar { get; set; }
        public decimal IndirimOran { get; set; }
        public decimal IndirimOncesiTutar { get; set; }
        public bool Receteli { get; set; }
        public string TCKN { get; set; }
        public InvoiceCustomerInfo CustomerInfo { get; set; }
        public int Key { get { return FisIslemBilgi.GetHashCode(); } }
        public YazarkasaFisHataDurumu YazarkasaDurum { get; set; }
        public bool VeresiyePerakendeSatis { get; set; }
        public decimal ParaUstu { get; set; }

        public int SelectedDeviceId { get; set; }
        public int ReceiptType { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string TrackerMessage { get; set; } = string.Empty;

        public InfoReceipt infoReceipt { get; set; }

        public List<ReceteInfo> ReceteBilgiler { get; set; }        

        public override string ToString()
        {
            // UrunSayisi prints the line count, or nothing when UrunBilgiler is null, because of
            // ?.Count.
            return string.Format("Islem:{0}, ToplamTutar:{1}, IndirimTutar:{2}, IndirimOran:{3}, IndirimOncesiTutar:{4}, Receteli:{5}, TCKN:{6}, YazarkasaDurum:{7}, VeresiyePerakendeSatis:{8}, UrunSayisi:{9}",
                this.FisIslemBilgi, this.ToplamTutar, this.IndirimTutar, this.IndirimOran, this.IndirimOncesiTutar, this.Receteli, this.TCKN, this.YazarkasaDurum, this.VeresiyePerakendeSatis, this.UrunBilgiler?.Count);
        }

        /// <summary>
        /// For a Satis operation, returns the comma-joined ids, for example "12,7". For any other
        /// type it reads infoReceipt.Name, so infoReceipt must be set, as CreateInfoReceiptData
        /// does.
        /// </summary>
        public string SatisNoBilgi()
        {
            if (this.FisIslemBilgi.IslemTipi == FisIslemTipi.Satis)
            {
                return string.Join<int>(",", this.FisIslemBilgi.IslemId);
            }
            else
            {
                return infoReceipt.Name + " cari tahsilat bilgi fişi";
            }
        }

        /// <summary>
        /// Sums ToplamTutar over IKP lines whose IkpElden is false. Lines IKP 10 with IkpElden
        /// false, IKP 5 with IkpElden true and a non-IKP 20 give 10. UrunBilgiler must not be null.
        /// </summary>
        public decimal MaastanToplamTutar() => this.UrunBilgiler.Where(x => x.UrunTipi.Equals(KalemUrunTipi.IKP) && (x.IkpElden == false)).Sum(x => x.ToplamTutar);

        public override int GetHashCode()
        {
            return this.FisIslemBilgi.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            ReceiptData toCompare = obj as ReceiptData;
            return toCompare != null && this.FisIslemBilgi == toCompare.FisIslemBilgi;
        }


        /// <summary>
        /// Builds a receipt with exactly one line of quantity 1 that carries tutar as
        /// IskontosuzTutar, plus kdvOran and itemName. The line's ToplamTutar stays 0, so
        /// MaastanToplamTutar counts nothing for it. The tahsilatlar list is stored as passed, not
        /// copied, so later changes to it show in the receipt.
        /// </summary>
        public static ReceiptData CreateReceiptData(int posId, int islemId, FisIslemTipi fisIslemTipi, string itemName, decimal kdvOran, List<SatisOdemeBilgi> tahsilatlar, decimal tutar, decimal discount)
        {
            var _newReceipt = new ReceiptData()
            {
                SelectedDeviceId = posId,
                FisIslemBilgi = new FisIslemBilgi(islemId, fisIslemTipi)
            };

            _newReceipt.ReceiptType = _newReceipt.ReceiptType;
            _newReceipt.ToplamTutar = tutar; //TOTALAMOUNT
            _newReceipt.UrunBilgiler = new List<SatisUrunBilgi>();
            _newReceipt.UrunBilgiler.Add(new SatisUrunBilgi() { UrunAdet = 1, IskontosuzTutar = tutar, KdvOran = kdvOran, UrunAdi = itemName });
            _newReceipt.IndirimTutar = discount;
            _newReceipt.OdemeBilgiler = tahsilatlar;

            return _newReceipt;
        }

        /// <summary>
        /// Fills only the device, operation, receipt type, payments and an InfoReceipt built from
        /// the name, id number and document fields. UrunBilgiler stays null and all totals stay 0.
        /// </summary>
        public static ReceiptData CreateInfoReceiptData(int posId, int receiptType, int islemId, FisIslemTipi fisIslemTipi,
            string name, string tcknVkn, string documentNo, DateTime documentDate, List<SatisOdemeBilgi> tahsilatlar)
        {
            return new ReceiptData()
            {
                SelectedDeviceId = posId,
                FisIslemBilgi = new FisIslemBilgi(islemId, fisIslemTipi),
                ReceiptType = receiptType,
                OdemeBilgiler = tahsilatlar,
                infoReceipt = new InfoReceipt()
                {
                    Name = name,
                    TcknVkn = tcknVkn,
                    DocumentNo = documentNo,
                    DocumentDate = documentDate
                }
            };
        }
    }

    public class ReceiptResultData
    {
        public string FisNo { get; set; }
        public string ZNo { get; set; }
        public bool CreditCardError { get; set; }
        public decimal TotalPayment { get; set; }
        /// <summary>
        /// Both flags start false until set.
        /// </summary>
        public bool OperationCompleted { get; set; } = false;
        public bool DeficientPayment { get; set; } = false;
    }

    public class InfoReceipt
    {
        public string Name { get; set; }
        public string TcknVkn { get; set; }
        public string DocumentNo { get; set; }
        public DateTime DocumentDate { get; set; }
    }

    public class YazarKasaObject
    {        
        public string CariName { get; set; }
        public string TcKn { get; set; }
        public DateTime  DocumentDate { get; set; }
        public bool BilgiFisiMi { get; set; }
        public List<ralsarel_tbl_cari_hareket_v2> Hareketler {  get; set; }
        public int IslemId { get; set; }
        /// <summary>
        /// Typed object, so nothing here limits what PosItem and KisimItem hold.
        /// </summary>
        public object PosItem { get; set; }
        public object KisimItem { get; set; }
        public decimal IndirimsizTutar { get; set; }
        public decimal Indirim { get; set; }
        public int CariId { get; set; }
    }


}
