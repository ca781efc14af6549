/*
 * Defines a request that carries an IslemNo string and a response that returns one Veresiye
 * boolean.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisVeresiyeIslemNoSelectRequest : BaseBusinessRequest
    {
        public string IslemNo { get; set; }
    }

    public class SatisVeresiyeIslemNoSelectResponse: BaseBusinessResponse
    {
        public bool Veresiye { get; set; }
    }
}
