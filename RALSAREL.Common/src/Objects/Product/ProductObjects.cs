/*
 * Defines the serializable records this program passes around for products, QR codes, stock
 * movements and sales reports. DataContractSerializer writes only the members marked DataMember;
 * the few exceptions are noted where they occur. ProductItem combines a ProductQRCode, a
 * ProductBasicInfo, a ProductFinancialInfo and a ProductDiscountInfo. Its Clone calls each part's
 * Clone, so the copy shares no mutable object with the source. A few report rows compute their
 * totals in getters, with empty private setters, so the value is serialized but always recomputed.
 * No state is shared between instances.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;

namespace RALSAREL.Common.Objects.Product
{
    /// <summary>
    /// All ten members are auto-properties marked DataMember. Counts are int, while amounts, ratios
    /// and UrunStokMiktari are decimal, so this stock value can hold a fraction and the Adet fields
    /// cannot.
    /// </summary>
    [DataContract]
    public class UrunListesiHareketBilgisi
    {
        [DataMember]
        public int GirisAdet { get; set; }
        [DataMember]
        public decimal GirisTutar { get; set; }
        [DataMember]
        public int CikisAdet { get; set; }
        [DataMember]
        public decimal CikisTutar { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public int UrunId { get; set; }
        /// <summary>
        /// This is a plain stored value. No getter here computes it from the entry and exit
        /// amounts, so whoever fills the record must keep it consistent.
        /// </summary>
        [DataMember]
        public decimal SatislardaOrtalamaMaliyeteGoreKarlilik { get; set; }
        [DataMember]
        public decimal SatislardaOrtalamaMaliyeteGoreKarlilikOran { get; set; }
        [DataMember]
        public decimal UrunKdvOran { get; set; }
        [DataMember]
        public decimal UrunStokMiktari { get; set; }
    }

    /// <summary>
    /// Each property is backed by an explicit private field with a plain get and set. DataMember
    /// sits on the properties, so the serialized names are the property names, such as UrunId, not
    /// the field names, such as _urun_id.
    /// </summary>
    [DataContract]
    public class AktarilamayanQrKodBilgi
    {
        int _urun_id;
        [DataMember]
        public int UrunId
        {
            get { return _urun_id; }
            set { _urun_id = value; }
        }

        string _urun_adi;
        [DataMember]
        public string UrunAdi
        {
            get { return _urun_adi; }
            set { _urun_adi = value; }
        }

        int _qrCodeId;
        [DataMember]
        public int QrCodeId
        {
            get { return _qrCodeId; }
            set { _qrCodeId = value; }
        }

        string _faturaNo;
        [DataMember]
        public string FaturaNo
        {
            get { return _faturaNo; }
            set { _faturaNo = value; }
        }

        string _barkod;
        [DataMember]
        public string Barkod
        {
            get { return _barkod; }
            set { _barkod = value; }
        }

        /// <summary>
        /// Miad is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
        /// than null. DocumentItem and MiadBilgiGridObject use DateTime? where a date may be
        /// absent.
        /// </summary>
        DateTime _miad;
        [DataMember]
        public DateTime Miad
        {
            get { return _miad; }
            set { _miad = value; }
        }

        string _partiNo;
        [DataMember]
        public string PartiNo
        {
            get { return _partiNo; }
            set { _partiNo = value; }
        }

        string _seriNo;
        [DataMember]
        public string SeriNo
        {
            get { return _seriNo; }
            set { _seriNo = value; }
        }

        string _durumAciklama;
        [DataMember]
        public string DurumAciklama
        {
            get { return _durumAciklama; }
            set { _durumAciklama = value; }
        }

        /// <summary>
        /// DurumKey is an int here but a bool in IadeQrBilgi, so moving a status between the two
        /// types needs an explicit conversion.
        /// </summary>
        int _durumKey;
        [DataMember]
        public int DurumKey
        {
            get { return _durumKey; }
            set { _durumKey = value; }
        }

        int _islemId;
        [DataMember]
        public int IslemId
        {
            get { return _islemId; }
            set { _islemId = value; }
        }
    }

    /// <summary>
    /// Carries most of the same members as AktarilamayanQrKodBilgi, without FaturaNo and IslemId.
    /// Its id property is named urun_id, and DataMember takes the property name by default. It
    /// therefore serializes as urun_id, where the other type writes UrunId.
    /// </summary>
    [DataContract]
    public class IadeQrBilgi
    {
        int _urun_id;
        [DataMember]
        public int urun_id
        {
            get { return _urun_id; }
            set { _urun_id = value; }
        }

        string _urun_adi;
        [DataMember]
        public string UrunAdi
        {
            get { return _urun_adi; }
            set { _urun_adi = value; }
        }

        int _qrCodeId;
        [DataMember]
        public int QrCodeId
        {
            get { return _qrCodeId; }
            set { _qrCodeId = value; }
        }

        string _barkod;
        [DataMember]
        public string Barkod
        {
            get { return _barkod; }
            set { _barkod = value; }
        }

        DateTime _miad;
        [DataMember]
        public DateTime Miad
        {
            get { return _miad; }
            set { _miad = value; }
        }

        string _partiNo;
        [DataMember]
        public string PartiNo
        {
            get { return _partiNo; }
            set { _partiNo = value; }
        }

        string _seriNo;
        [DataMember]
        public string SeriNo
        {
            get { return _seriNo; }
            set { _seriNo = value; }
        }

        string _durumAciklama;
        [DataMember]
        public string DurumAciklama
        {
            get { return _durumAciklama; }
            set { _durumAciklama = value; }
        }

        bool _durumKey;
        [DataMember]
        public bool DurumKey
        {
            get { return _durumKey; }
            set { _durumKey = value; }
        }
    }

    /// <summary>
    /// HareketTipi uses the IslemTipi type from another namespace. StokMiktari is an int here but a
    /// decimal in UrunListesiHareketBilgisi, so copying between the two needs a conversion.
    /// </summary>
    [DataContract]
    public class UrunGirisCikisBilgi
    {
        [DataMember]
        public IslemTipi HareketTipi { get; set; }
        [DataMember]
        public int UrunAdet { get; set; }
        [DataMember]
        public decimal UrunTutar { get; set; }
        [DataMember]
        public int CikisAdet { get; set; }
        [DataMember]
        public int StokMiktari { get; set; }
        [DataMember]
        public decimal CikisTutar { get; set; }
        [DataMember]
        public DateTime IslemTarih { get; set; }
        [DataMember]
        public string IslemAciklama { get; set; }
    }

    /// <summary>
    /// Value is typed object, so DataContractSerializer must know its runtime type. Primitives and
    /// strings serialize as they are, while other types must be registered as known types or
    /// serialization throws. Type and Count travel alongside it as ordinary members.
    /// </summary>
    [DataContract]
    public class CodeRecognizeReturn
    {
        [DataMember]
        public CodeType Type { get; set; }
        [DataMember]
        public object Value { get; set; }
        [DataMember]
        public int Count { get; set; }
    }

    /// <summary>
    /// DocumentDate and DoctorTCID are nullable value types, so null means the value is absent. The
    /// other members are strings that may also be null. DoctorTCID is numeric while PatientTCID is
    /// text, so code moving an identifier between the two has to convert it.
    /// </summary>
    [DataContract]
   public class DocumentItem
    {
        DateTime? _documentDate;
        [DataMember]
        public DateTime? DocumentDate
        {
            get { return _documentDate; }
            set { _documentDate = value; }
        }

        string _documentNumber;
        [DataMember]
        public string DocumentNumber
        {
            get { return _documentNumber; }
            set { _documentNumber = value; }
        }

        decimal? _doctorTCID;
        [DataMember]
        public decimal? DoctorTCID
        {
            get { return _doctorTCID; }
            set { _doctorTCID = value; }
        }

        string _patientTCID;
        [DataMember]
        public string PatientTCID
        {
            get { return _patientTCID; }
            set { _patientTCID = value; }
        }

        string _eID;
        [DataMember]
        public string EID
        {
            get { return _eID; }
            set { _eID = value; }
        }

        string _rkN;
        [DataMember]
        public string RKN
        {
            get { return _rkN; }
            set { _rkN = value; }
        }
    }

    /// <summary>
    /// Holds id and twelve separate int properties rather than a collection. Selecting one of them
    /// by position therefore needs an explicit mapping, and all twelve read 0 when not set.
    /// </summary>
    [DataContract]
    public class KritikStokInfo
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int ocak_kritik_stok { get; set; }
        [DataMember]
        public int subat_kritik_stok { get; set; }
        [DataMember]
        public int mart_kritik_stok { get; set; }
        [DataMember]
        public int nisan_kritik_stok { get; set; }
        [DataMember]
        public int mayis_kritik_stok { get; set; }
        [DataMember]
        public int haziran_kritik_stok { get; set; }
        [DataMember]
        public int temmuz_kritik_stok { get; set; }
        [DataMember]
        public int agustos_kritik_stok { get; set; }
        [DataMember]
        public int eylul_kritik_stok { get; set; }
        [DataMember]
        public int ekim_kritik_stok { get; set; }
        [DataMember]
        public int kasim_kritik_stok { get; set; }
        [DataMember]
        public int aralik_kritik_stok { get; set; }
    }

    /// <summary>
    /// The empty constructor only leaves defaults, so all four members start as null or 0.
    /// DataContractSerializer does not call it when deserializing.
    /// </summary>
    [DataContract]
    public class ProductBasicInfo:ICloneable
    {
        public ProductBasicInfo()
        {

        }

        string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        string _barcode;
        [DataMember]
        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        int _drugCode;
        [DataMember]
        public int DrugCode
        {
            get { return _drugCode; }
            set { _drugCode = value; }
        }
        string _drugType;
        [DataMember]
        public string DrugType
        {
            get { return _drugType; }
            set { _drugType = value; }
        }
        #region ICloneable Members

        /// <summary>
        /// This returns a new object filled member by member, so changes made through the
        /// result do not show on the source.
        /// </summary>
        public object Clone()
        {
            // Every member is a string or an int, so assigning them one by one already gives an
            // independent copy. A reference-typed member added later would need its own Clone call
            // here.
            ProductBasicInfo item = new ProductBasicInfo();
            item.Name = this.Name;
            item.Barcode = this.Barcode;
            item.DrugCode = this.DrugCode;
            item.DrugType = this.DrugType;
            return item;
        }

        #endregion

        
    }

    /// <summary>
    /// Four ratios stored as double. No method in this type combines or applies them; they are only
    /// stored, serialized and copied.
    /// </summary>
    [DataContract]
   public class ProductDiscountInfo:ICloneable
    {
        double _discountRatio1;
        [DataMember]
        public double DiscountRatio1
        {
            get { return _discountRatio1; }
            set { _discountRatio1 = value; }
        }

        double _discountRatio2;
        [DataMember]
        public double DiscountRatio2
        {
            get { return _discountRatio2; }
            set { _discountRatio2 = value; }
        }

        double _discountRatio3;
        [DataMember]
        public double DiscountRatio3
        {
            get { return _discountRatio3; }
            set { _discountRatio3 = value; }
        }

        double _discountRatio4;
        [DataMember]
        public double DiscountRatio4
        {
            get { return _discountRatio4; }
            set { _discountRatio4 = value; }
        }
        #region ICloneable Members

        /// <summary>
        /// All four members are doubles, which are value types, so the copy shares nothing with the
        /// source.
        /// </summary>
        public object Clone()
        {
            ProductDiscountInfo item = new ProductDiscountInfo();
            item.DiscountRatio1 = this.DiscountRatio1;
            item.DiscountRatio2 = this.DiscountRatio2;
            item.DiscountRatio3 = this.DiscountRatio3;
            item.DiscountRatio4 = this.DiscountRatio4;
            return item;
        }

        #endregion
    }

    /// <summary>
    /// Prices and ratios here are double, unlike the decimal amounts in the report types below.
    /// Values moving between them go through a double/decimal conversion, which can change the last
    /// digits.
    /// </summary>
    [DataContract]
    public class ProductFinancialInfo : ICloneable
    {
        double _labelPrice;
        [DataMember]
        public double LabelPrice
        {
            get { return _labelPrice; }
            set { _labelPrice = value; }
        }
        string _tracingCode;
        [DataMember]
        public string TracingCode
        {
            get { return _tracingCode; }
            set { _tracingCode = value; }
        }
        double _storagePrice;
        [DataMember]
        public double StoragePrice
        {
            get { return _storagePrice; }
            set { _storagePrice = value; }
        }
        double _pharmacyPrice;
        [DataMember]
        public double PharmacyPrice
        {
            get { return _pharmacyPrice; }
            set { _pharmacyPrice = value; }
        }
        double _pharmacyProfitRatio;
        [DataMember]
        public double PharmacyProfitRatio
        {
            get { return _pharmacyProfitRatio; }
            set { _pharmacyProfitRatio = value; }
        }
        double _pharmacyProfitAmount;
        [DataMember]
        public double PharmacyProfitAmount
        {
            get { return _pharmacyProfitAmount; }
            set { _pharmacyProfitAmount = value; }
        }
        string _import;
        [DataMember]
        public string Import
        {
            get { return _import; }
            set { _import = value; }
        }
        /// <summary>
        /// Unlike its neighbours, this property has no DataMember, so DataContractSerializer leaves
        /// it out and a deserialized instance reads 0. The same holds for BuyingValueAddedTax,
        /// while ValueAddedTaxReduction is sent.
        /// </summary>
        int _valueAddedTax;
        public int ValueAddedTax
        {
            get { return _valueAddedTax; }
            set { _valueAddedTax = value; }
        }
        string _valueAddedTaxReduction;
        [DataMember]
        public string ValueAddedTaxReduction
        {
            get { return _valueAddedTaxReduction; }
            set { _valueAddedTaxReduction = value; }
        }
        int _buyingValueAddedTax;
        public int BuyingValueAddedTax
        {
            get { return _buyingValueAddedTax; }
            set { _buyingValueAddedTax = value; }
        }
        #region ICloneable Members

        /// <summary>
        /// Copies all ten properties, including the two VAT ints that serialization skips. A clone
        /// therefore keeps values that a serialize and deserialize round trip would reset to 0.
        /// </summary>
        public object Clone()
        {
            ProductFinancialInfo item = new ProductFinancialInfo();
            item.BuyingValueAddedTax = this.BuyingValueAddedTax;
            item.ValueAddedTaxReduction = this.ValueAddedTaxReduction;
            item.ValueAddedTax = this.ValueAddedTax;
            item.Import = this.Import;
            item.PharmacyProfitAmount = this.PharmacyProfitAmount;
            item.PharmacyPrice = this.PharmacyPrice;
            item.PharmacyProfitRatio = this.PharmacyProfitRatio;
            item.StoragePrice = this.StoragePrice;
            item.TracingCode = this.TracingCode;
            item.LabelPrice = this.LabelPrice;
            return item;
        }

        #endregion
    }

    




    /// <summary>
    /// Which of the four parts exist depends on the constructor used. ToString and Clone both
    /// dereference parts without checking them, so know which constructor built an instance before
    /// calling either.
    /// </summary>
    [DataContract]
    public class ProductItem : ICloneable
    {
        ProductQRCode _qrCode;
        [DataMember]
        public ProductQRCode QRCode
        {
            get { return _qrCode; }
            set { _qrCode = value; }
        }

        ProductBasicInfo _productBasicInfo;
        [DataMember]
        public ProductBasicInfo BasicInfo
        {
            get { return _productBasicInfo; }
            set { _productBasicInfo = value; }
        }

        ProductFinancialInfo _productFinancialInfo;
        [DataMember]
        public ProductFinancialInfo FinancialInfo
        {
            get { return _productFinancialInfo; }
            set { _productFinancialInfo = value; }
        }

        ProductDiscountInfo _productDiscountInfo;
        [DataMember]
        public ProductDiscountInfo DiscountInfo
        {
            get { return _productDiscountInfo; }
            set { _productDiscountInfo = value; }
        }
        /// <summary>
        /// ProductorGLN is a decimal while GLN1 and GLN2 are strings, so comparing them needs a
        /// conversion.
        /// </summary>
        decimal _productorGLN;
        [DataMember]
        public decimal ProductorGLN
        {
            get { return _productorGLN; }
            set { _productorGLN = value; }
        }
        string _gLN1;
        [DataMember]
        public string GLN1
        {
            get { return _gLN1; }
            set { _gLN1 = value; }
        }
        string _gLN2;
        [DataMember]
        public string GLN2
        {
            get { return _gLN2; }
            set { _gLN2 = value; }
        }
        string _warningCodes;
        [DataMember]
        public string WarningCodes
        {
            get { return _warningCodes; }
            set { _warningCodes = value; }
        }

        /// <summary>
        /// Builds only BasicInfo and QRCode; Barcode, FinancialInfo and DiscountInfo stay null.
        /// Clone throws on such an item until FinancialInfo and DiscountInfo are assigned. GTIN
        /// becomes text through decimal.ToString, which keeps the decimal's scale: 1234567890123m
        /// gives "1234567890123", but 1234567890123.0m gives "1234567890123.0".
        /// </summary>
        public ProductItem(decimal GTIN, string ProductName, decimal _ProductorGLN)
        {
            BasicInfo=new ProductBasicInfo();
            BasicInfo.Name = ProductName;
            QRCode = new ProductQRCode();
            QRCode.GlobalTradeProductNo = GTIN.ToString();
            ProductorGLN = _ProductorGLN;
        }

        /// <summary>
        /// This is the only constructor that fills all four parts, so an item built this way can be
        /// cloned at once. GTIN is stored both as BasicInfo.Barcode and as
        /// QRCode.GlobalTradeProductNo, and the two copies change independently afterwards.
        /// </summary>
        public ProductItem(string GTIN, string ProductName, decimal _ProductorGLN)
        {
            BasicInfo = new ProductBasicInfo();
            BasicInfo.Name = ProductName;
            BasicInfo.Barcode = GTIN;
            QRCode = new ProductQRCode();
            QRCode.GlobalTradeProductNo = GTIN;
            ProductorGLN = _ProductorGLN;
            FinancialInfo = new ProductFinancialInfo();
            DiscountInfo = new ProductDiscountInfo();
        }

        /// <summary>
        /// Leaves QRCode, FinancialInfo and DiscountInfo null, so ToString throws
        /// NullReferenceException until QRCode is set. Clone uses this constructor and then
        /// replaces the BasicInfo it creates. Deserialization does not run it, so a deserialized
        /// item holds only the parts present in the stream.
        /// </summary>
        public ProductItem()
        {
            BasicInfo = new ProductBasicInfo();
        }

        /// <summary>
        /// The BasicInfo check guards only the name; QRCode is dereferenced in both branches. With
        /// GlobalTradeProductNo "123" and Name "X" the result is "123 - X". With BasicInfo null it
        /// is "123 - ", keeping the trailing separator.
        /// </summary>
        public override string ToString()
        {
            if (BasicInfo != null)
                return QRCode.GlobalTradeProductNo + " - " + BasicInfo.Name;
            else
                return QRCode.GlobalTradeProductNo + " - " + string.Empty;
        }
        #region ICloneable Members

        /// <summary>
        /// Clone calls Clone on BasicInfo, DiscountInfo, FinancialInfo and QRCode, so all four must
        /// be non-null or this throws NullReferenceException. ProductorGLN, GLN1, GLN2 and
        /// WarningCodes are values or immutable strings and are assigned directly.
        /// </summary>
        public object Clone()
        {
            // The BasicInfo made by this constructor is overwritten on the next line by the cloned
            // one.
            ProductItem item = new ProductItem();
            item.BasicInfo = this.BasicInfo.Clone() as ProductBasicInfo;
            item.DiscountInfo = this.DiscountInfo.Clone() as ProductDiscountInfo;
            item.FinancialInfo = this.FinancialInfo.Clone() as ProductFinancialInfo;
            item.ProductorGLN = this.ProductorGLN;
            item.GLN1 = this.GLN1;
            item.GLN2 = this.GLN2;
            item.QRCode = this.QRCode.Clone() as ProductQRCode;
            item.WarningCodes = this.WarningCodes;

            return item;
        }

        #endregion
    }

    /// <summary>
    /// Unlike the types around it, this class has no DataContract attribute. Its properties hold
    /// database entity types from the DataBaseTypes namespace plus a CodeType in ReturnType. Which
    /// of them are filled is left to the code that creates the object.
    /// </summary>
    public class ReturnObject
    {
        public ralsarel_tbl_qr_kod QrCode { get; set; }
        public string Barcode { get; set; }
        public ralsarel_view_mustahzar_static_data SelectedProduct { get; set; }
        public ralsarel_tbl_kofre_bilgi SelectedKofre { get; set; }
        public CodeType ReturnType { get; set; }
    }

    /// <summary>
    /// All five members are strings except ExpirenceDate, which is a non-nullable DateTime and so
    /// reads DateTime.MinValue when unset.
    /// </summary>
    [DataContract]
    public class ProductQRCode: ICloneable
    {
        string _globalTradeProductNo;
        [DataMember]
        public string GlobalTradeProductNo
        {
            get { return _globalTradeProductNo; }
            set { _globalTradeProductNo = value; }
        }

        DateTime _expirenceDate;
        [DataMember]
        public DateTime ExpirenceDate
        {
            get { return _expirenceDate; }
            set { _expirenceDate = value; }
        }

        string _xDString;
        [DataMember]
        public string XDString
        {
            get { return _xDString; }
            set { _xDString = value; }
        }

        string _partyNumber;
        [DataMember]
        public string PartyNumber
        {
            get { return _partyNumber; }
            set { _partyNumber = value; }
        }

        string _serieNumber;
        [DataMember]
        public string SerieNumber
        {
            get { return _serieNumber; }
            set { _serieNumber = value; }
        }
        #region ICloneable Members

        /// <summary>
        /// Every member is a string or a DateTime struct, so copying them one by one yields a fully
        /// independent copy. ProductItem.Clone relies on this for its QRCode.
        /// </summary>
        public object Clone()
        {

            ProductQRCode item = new ProductQRCode();
            item.GlobalTradeProductNo = this.GlobalTradeProductNo;
            item.ExpirenceDate = this.ExpirenceDate;
            item.XDString = this.XDString;
            item.PartyNumber = this.PartyNumber;
            item.SerieNumber = this.SerieNumber;
            return item;
        }

        #endregion
    }

    /// <summary>
    /// qr_fark is an ordinary settable int; nothing here derives it from miktar and qr_adet, so the
    /// producer must keep them consistent. erken_miad is nullable, so a row can carry no date.
    /// </summary>
    [DataContract]
    public class MiadBilgiGridObject
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string urun_barkod { get; set; }
        [DataMember]
        public DateTime? erken_miad { get; set; }
        [DataMember]
        public int miktar { get; set; }
        [DataMember]
        public int qr_adet { get; set; }
        [DataMember]
        public int qr_fark { get; set; }
        [DataMember]
        public int stok_miktari { get; set; }
    }

    [DataContract]
    public class RemoveProductQrObject
    {
        /// <summary>
        /// Only instances built in code start with a white Background. DataContractSerializer does
        /// not call constructors, so a deserialized instance has whatever Background the stream
        /// carried, or null if it carried none.
        /// </summary>
        public RemoveProductQrObject()
        {
            Background = "#FFFFFF";
        }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public decimal psf { get; set; }
        [DataMember]
        public decimal birim_maliyet { get; set; }
        /// <summary>
        /// Holds the ralsarel_tbl_qr_kod entity directly, so that entity type must itself be
        /// serializable for this member to be sent.
        /// </summary>
        [DataMember]
        public ralsarel_tbl_qr_kod QrKodBilgi { get; set; }
        [DataMember]
        public string Background { get; set; }
    }

    /// <summary>
    /// A deactivated QR code row. The three properties after depocu_fiyati have no public setter
    /// and are worked out from birim_maliyet, kdv_oran and adet.
    /// </summary>
    [DataContract]
    public class PassivedQrObject
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public decimal psf { get; set; }
        [DataMember]
        public decimal birim_maliyet { get; set; }
        /// <summary>
        /// toplam_maliyet is stored, not derived. Unlike toplam_brut_maliyet, it does not follow
        /// birim_maliyet and adet when they change.
        /// </summary>
        [DataMember]
        public decimal toplam_maliyet { get; set; }
        [DataMember]
        public decimal adet { get; set; }
        [DataMember]
        public decimal kdv_oran { get; set; }
        [DataMember]
        public decimal depocu_fiyati { get; set; }
        /// <summary>
        /// Computed in decimal: with birim_maliyet 50 and kdv_oran 8, (50 / 100) * 8 = 4. The empty
        /// private setter is there because DataContractSerializer needs a set accessor on a
        /// DataMember property. It lets the value be written out and discards any incoming value,
        /// since the getter always recomputes.
        /// </summary>
        [DataMember]
        public decimal kdv_tutar { get { return (birim_maliyet / 100) * kdv_oran; } private set { } }
        /// <summary>
        /// Continuing the example, 50 + 4 = 54. It reads kdv_tutar, so changing birim_maliyet or
        /// kdv_oran moves both values together.
        /// </summary>
        [DataMember]
        public decimal brut_birim_maliyet { get { return birim_maliyet + kdv_tutar; } private set { } }
        /// <summary>
        /// Continuing with adet 3, 54 * 3 = 162. adet is a decimal, so a fractional count gives a
        /// fractional total, and adet 0 gives 0.
        /// </summary>
        [DataMember]
        public decimal toplam_brut_maliyet { get { return brut_birim_maliyet * adet; } private set { } }
        [DataMember]
        public ralsarel_view_pasif_qr_kod QrKodBilgi { get; set; }
        [DataMember]
        public string DeaktivasyonTipi { get; set; }
    }

    /// <summary>
    /// toplam_fiyat and toplam_maliyet are plain stored values. Nothing here ties them to adet
    /// times the unit figures, so the producer fills each one.
    /// </summary>
    [DataContract]
    public class RemoveProductQrReportObject
    {
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string karekod { get; set; }
        [DataMember]
        public DateTime son_kullanma_tarih { get; set; }
        [DataMember]
        public int adet { get; set; }
        [DataMember]
        public decimal birim_maliyet { get; set; }
        [DataMember]
        public decimal birim_fiyat { get; set; }
        [DataMember]
        public decimal toplam_fiyat { get; set; }
        [DataMember]
        public decimal toplam_maliyet { get; set; }
    }

    /// <summary>
    /// ToplamAlimAdet is a string while the sales counts are int, so sorting or summing it
    /// numerically needs parsing first.
    /// </summary>
    [DataContract]
    public class AlisSatisKarsilastirmaGridObject
    {
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public string ToplamAlimAdet { get; set; }
        [DataMember]
        public decimal AlisBrutTutar { get; set; }
        [DataMember]
        public int SonHaftaSatis { get; set; }
        [DataMember]
        public int SonAySatis { get; set; }
        [DataMember]
        public int SonYilSatis { get; set; }
    }

    [DataContract]
    public class GenelSatisRaporRpt
    {
        public GenelSatisRaporRpt()
        { }

        /// <summary>
        /// This property has no DataMember, so it is not serialized and reads 0 on the receiving
        /// side. Every other property in this class is sent.
        /// </summary>
        public int urun_id { get; set; }
        [DataMember]
        public int verilen_adet { get; set; }
        [DataMember]
        public decimal genel_iskonto_sonrasi_toplam_brut_tutar { get; set; }
        [DataMember]
        public DateTime satis_tarih { get; set; }
        [DataMember]
        public int satis_fatura_id { get; set; }
        [DataMember]
        public decimal satir_iskontosu_oran { get; set; }
        [DataMember]
        public decimal satir_iskontosu_tutar { get; set; }
        [DataMember]
        public decimal gecerli_toplam_psf { get; set; }
        [DataMember]
        public decimal gecerli_toplam_kamu { get; set; }
        [DataMember]
        public decimal secilmis_satis_fiyati { get; set; }
        [DataMember]
        public decimal donemsel_birim_maliyet { get; set; }
        [DataMember]
        public decimal gecerli_kdv_orani { get; set; }
        [DataMember]
        public bool receteli { get; set; }
        [DataMember]
        public string hasta_adi { get; set; }
        [DataMember]
        public string satis_tip { get; set; }
        [DataMember]
        public int satis_sira { get; set; }
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public string grupadi { get; set; }
        [DataMember]
        public int urun_grup_id { get; set; }
        [DataMember]
        public string kullanici_adi { get; set; }
        [DataMember]
        public decimal iskonto_sonrasi_net_tutar { get; set; }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public string urun_barkod { get; set; }
        [DataMember]
        public decimal karliliga_tabi_birim_maliyet { get; set; }
        [DataMember]
        public int stok_miktari { get; set; }
        [DataMember]
        public string recete_tipi { get; set; }
        [DataMember]
        public int firma_id { get; set; }
        [DataMember]
        public decimal urun_karlilik { get; set; }
        [DataMember]
        public int kritik_stok_miktari { get; set; }
        [DataMember]
        public string firma_adi { get; set; }
        [DataMember]
        public decimal kamu_fiyat { get; set; }
        [DataMember]
        public decimal eczane_fiyat { get; set; }
        [DataMember]
        public int parentid { get; set; }
        [DataMember]
        public decimal imalatci_fiyat { get; set; }
        [DataMember]
        public int ilac_tipi { get; set; }

        [DataMember]
        public decimal fatura_tutar { get; set; }
        [DataMember]
        public decimal fatura_iskonto_oran { get; set; }
        [DataMember]
        public decimal fatura_iskontolu_tutar { get; set; }
        [DataMember]
        public decimal fatura_kdv_tutar { get; set; }
        [DataMember]
        public decimal fatura_iskonto { get; set; }
        [DataMember]
        public decimal kampanya_iskontosu_tutar { get; set; }
    }

    [DataContract]
    public class HareketsizUrunGridObject
    {
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public string UrunBarkod { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public string UreticiAdi { get; set; }
        [DataMember]
        public decimal PSFFiyat { get; set; }
        [DataMember]
        public decimal KamuFiyat { get; set; }
        [DataMember]
        public int MevcutStok { get; set; }
        [DataMember]
        public decimal ToplamPsf { get; set; }
        [DataMember]
        public decimal ToplamKamu { get; set; }
        [DataMember]
        public decimal BirimMaliyet { get; set; }
        /// <summary>
        /// With BirimMaliyet 12.50 and MevcutStok 4 this gives 50.00. Zero stock gives 0, and
        /// negative stock gives a negative total. The empty private setter serves the same
        /// serializer need as in PassivedQrObject. ToplamPsf and ToplamKamu, by contrast, are
        /// stored values.
        /// </summary>
        [DataMember]
        public decimal ToplamMaliyet { get { return BirimMaliyet * (decimal)MevcutStok; } private set { } }
        /// <summary>
        /// Miad can be null but EnYakinMiad cannot; an unset EnYakinMiad reads DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? Miad { get; set; }
        [DataMember]
        public DateTime EnYakinMiad { get; set; }
    }

    /// <summary>
    /// Unlike HareketsizUrunGridObject, every total here is a plain settable value, including Fark,
    /// ToplamPSF, ToplamKamu and ToplamMaliyet. The producer fills each one, and none follows
    /// BirimMaliyet or StokAdet by itself.
    /// </summary>
    [DataContract]
    public class StokFazlasiObject
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public string UrunBarkod { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public int SatisAdet { get; set; }
        [DataMember]
        public int StokAdet { get; set; }
        [DataMember]
        public int HesaplananSatis { get; set; }
        [DataMember]
        public int Fark { get; set; }
        [DataMember]
        public decimal PSF { get; set; }
        [DataMember]
        public decimal KamuFiyati { get; set; }
        [DataMember]
        public decimal ToplamPSF { get; set; }
        [DataMember]
        public decimal ToplamKamu { get; set; }
        [DataMember]
        public decimal BirimMaliyet { get; set; }
        [DataMember]
        public decimal ToplamMaliyet { get; set; }
    }

    /// <summary>
    /// All amounts are stored as given, except IskontoTutar, which is derived in its getter.
    /// </summary>
    [DataContract]
    public class SatisRaporGridObject
    {
        public SatisRaporGridObject()
        { }

        [DataMember]
        public int satis_id { get; set; }
        [DataMember]
        public DateTime tarih { get; set; }
        [DataMember]
        public string aciklama { get; set; }
        [DataMember]
        public bool receteli { get; set; }
        [DataMember]
        public string hasta_adsoyad { get; set; }
        [DataMember]
        public decimal tutar { get; set; }
        [DataMember]
        public decimal iskonto { get; set; }
        /// <summary>
        /// This property has no DataMember and no setter, so it is never serialized; any side
        /// holding this class computes it locally. Only the sign of iskonto_oran is checked.
        /// iskonto -5 with iskonto_oran -10 gives 5, and iskonto 5 with iskonto_oran 10 gives 5.
        /// iskonto -5 with a rate of 0 or more stays -5.
        /// </summary>
        public decimal IskontoTutar { get { return iskonto_oran < 0 ? iskonto * (decimal)-1 : iskonto; } }
        [DataMember]
        public decimal iskonto_oran { get; set; }
        [DataMember]
        public decimal iskontolu_tutar { get; set; }
        [DataMember]
        public decimal kdv_tutar { get; set; }
        [DataMember]
        public decimal iskontosuz_tutar { get; set; }
    }
}
