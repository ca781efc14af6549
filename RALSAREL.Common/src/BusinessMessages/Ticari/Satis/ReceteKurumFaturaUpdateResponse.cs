/*
 * Empty response without a DataContract attribute, so its content comes only from
 * BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class ReceteKurumFaturaUpdateResponse : BaseBusinessResponse
    {

    }
}
