/*
 * Defines event argument classes that carry a product row, product id lists, QR code rows, bank
 * account or cash collection rows, a status flag or a text, plus plain row objects for QR-named
 * products, shelf path search, stock counting grids and zero-stock lists. Most are data contracts,
 * where only members marked DataMember are serialized; classes without DataContract ignore those
 * marks and serialize their public read/write properties instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract()]
    public class ManuelReceteEventArgs : EventArgs
    {

        [DataMember()]
        public List<ralsarel_tbl_qr_kod> QrCodeList { set; get; }
    }

    [DataContract()]
    public class ProductEventArgs : EventArgs
    {
        /// <summary>
        /// Nothing here requires either Product or ProductIdList to be set, so a handler should
        /// treat each as possibly null.
        /// </summary>
        [DataMember()]
        public DataBaseTypes.ralsarel_view_mustahzar_static_data Product { set; get; }
        [DataMember()]
        public List<int> ProductIdList { set; get; }
    }

    [DataContract()]
    public class MedulaReceteKayitEventArgs : EventArgs
    {
        /// <summary>
        /// A plain bool, so an args object created without setting it reports false.
        /// </summary>
        [DataMember()]
        public bool Status { set; get; }

    }

    [DataContract()]
    public class NewProductEventArgs : EventArgs
    {
        [DataMember()]
        public string ProductName { set; get; }

    }

    public class QrBarcodeAlertEventArgs : EventArgs
    {
        [DataMember()]
        public string Text { set; get; }
    }

    public class QrEventArgs : EventArgs
    {
        [DataMember()]
        public ralsarel_tbl_qr_kod Qr { set; get; }
    }

    public class BankaHesapEventArgs : EventArgs
    {

        [DataMember()]
        public ralsarel_view_banka_hesaplar BankaHesap { set; get; }
        /// <summary>
        /// Unlike BankaHesap this has no DataMember mark, though the class has no DataContract
        /// either, so the mark on BankaHesap has no effect.
        /// </summary>
        public ralsarel_view_kasa_tahsilat_ekran KasaSatis { set; get; }
    }

    [DataContract()]
    public class ProductNameQr
    {
        [DataMember()]
        public string GLN1 { set; get; }
        [DataMember()]
        public string GLN2 { set; get; }

        [DataMember()]
        public int urun_id { set; get; }
        [DataMember()]
        public string urun_adi { set; get; }
        [DataMember()]
        public ralsarel_tbl_qr_kod QrKodBilgi { set; get; }

        /// <summary>
        /// Without DataMember this is not serialized with the other members and arrives as null.
        /// </summary>
        public string ITSResult { set; get; }
    }

    /// <summary>
    /// Pairs a display path with a separate search string, so the text matched and the text shown
    /// can differ.
    /// </summary>
    public class RafYeriSearchObject
    {
        public string DisplayPath { get; set; }
        public string SearchText { get; set; }
    }


    [DataContract()]
    public class StockProductObject
    {
        [DataMember()]
        public string urun_adi { set; get; }
        [DataMember()]
        public int urun_id { set; get; }
        [DataMember()]
        public string urun_barkod { set; get; }
        [DataMember()]
        public int sayim_miktar { set; get; }
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> qr_liste { set; get; }
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> qr_uyumsuz_liste { set; get; }
    }

    public class StockProductGridObject : System.ComponentModel.INotifyPropertyChanged
    {
        // Declare the event 
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name and does nothing when no handler is attached;
        /// being protected, only this class or a derived one can call it.
        /// </summary>
        protected void Notify(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
        }

        [DataMember()]
        public string urun_adi { set; get; }
        [DataMember()]
        public int urun_id { set; get; }
        [DataMember()]
        public string urun_barkod { set; get; }
        [DataMember()]
        public int sayim_miktar { set; get; }
        [DataMember()]
        public ReadSended okuma_tipi { set; get; }
        [DataMember()]
        public bool matched { set; get; }
        [DataMember()]
        public ralsarel_tbl_qr_kod QrKod { set; get; }
    }

    /// <summary>
    /// Stok Sayim ekranında sadece epeyce barkod okutulmus urunler ekranda gosterilir. Ancak okutulmayan urunleri seçip listelemesi gerekiyor.
    /// Bu gridler için kullanıyoruz
    /// </summary>
    [DataContract()]
    public class ZeroStockObject
    {
        [DataMember()]
        public int urun_id { set; get; }
        [DataMember()]
        public string urun_adi { set; get; }
        [DataMember()]
        public string urun_barkod { set; get; }
        [DataMember()]
        public string raf_yeri { set; get; }
        /// <summary>
        /// An int, so a product with no count set reads 0 after construction.
        /// </summary>
        [DataMember()]
        public int sayim_miktar { set; get; }
        [DataMember()]
        public List<ralsarel_tbl_qr_kod> QrList { set; get; }
    }
}
