/*
 * Response pairing the flag IcselUrunMevcut with a list of ralsarel_tbl_icsel_barkod rows; nothing
 * here ties one to the other.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetMustahzarIcselUrunBilgiResponse : BaseBusinessResponse
    {
        public bool IcselUrunMevcut { get; set; }
        public List<ralsarel_tbl_icsel_barkod> IcselUrunBilgi { get; set; }
    }
}
