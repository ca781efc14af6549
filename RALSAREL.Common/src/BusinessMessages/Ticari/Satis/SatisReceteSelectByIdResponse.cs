/*
 * Response without contract attributes that returns one ralsarel_tbl_satis_recete in SeciliRecete.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisReceteSelectByIdResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_satis_recete SeciliRecete { get; set; }
    }
}
