namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// EFaturaTurkcell paketindeki eş isimli constantları kendi altında taşıdığı için o sınıfı kullanmadık. 
    /// Dipnot: Compile edilmiş bir jardan aldığımız değerleri düzenlemek için bir seçenek bırakmadığı için mecbur kaldık. 
    /// Jarı oluşturanlar bilinmeyen kullanıcılara açık kodlar hazırlasalardı rahat rahat kullanabilirdik.
    /// </summary>
    public class EFaturaSchemaIdConstants
    {
        public const string VKN_TCKN = "VKN_TCKN";
        public const string VKN = "VKN";
        public const string TCKN = "TCKN";
        public const string TICARETSICILNO = "TICARETSICILNO";
        public const string MERSISNO = "MERSISNO";
    }
}
