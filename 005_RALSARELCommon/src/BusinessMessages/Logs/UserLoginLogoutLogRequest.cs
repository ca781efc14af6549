using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    /// <summary>
    /// Login outcomes use 11 and 21, and logout causes use 31 to 36. Keep these values fixed once
    /// they are stored or sent.
    /// </summary>
    public enum LogType
    {
        GirisBasarili = 11,
        GirisHatasi = 21,
        CikisButonu = 31,
        CikisTusXu = 32,
        CikisListeGorunumuneAtlama = 33,
        CikisIslemYapilmadigiIcinKapandi = 34,
        CikisKapatTusu = 35,
        CikisUygulamaKapatildi = 36,
    }
    [DataContract]
    public class UserLoginLogoutLogRequest : BaseBusinessRequest
    {
        [DataMember()]        
        public LogType LogOpType { get; set; }
        [DataMember()]
        public string Aciklama { get; set; }

    }
}
