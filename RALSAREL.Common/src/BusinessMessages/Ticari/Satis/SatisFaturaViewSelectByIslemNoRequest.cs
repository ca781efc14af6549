/*
 * Sends one ReceteIslemNo string and is answered by SatisFaturaViewSelectByIslemNoResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaViewSelectByIslemNoRequest:BaseBusinessRequest
    {
        public string ReceteIslemNo { get; set; }
    }
}
