namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// EFaturaTurkcell paketindeki eş isimli constantları kendi altında taşıdığı için o sınıfı kullanmadık. 
    /// Dipnot: Compile edilmiş bir jardan aldığımız değerleri düzenlemek için bir seçenek bırakmadığı için mecbur kaldık. 
    /// Jarı oluşturanlar bilinmeyen kullanıcılara açık kodlar hazırlasalardı rahat rahat kullanabilirdik.
    /// </summary>
    public class EFaturaCodeConstants
    {
        public const string TAX_TYPE_CODE_KDV = "0015";
        public const string CURRENCY_CODE_TRY = "TRY";
        public const string EARSIV_GONDERIM_SEKLI = "GONDERIM_SEKLI";

        public const string PaymentMeansCodeACHDemandDebit = "7";

        public const string PaymentCodeOzelTanimli = "ZZZ";

    }
}
