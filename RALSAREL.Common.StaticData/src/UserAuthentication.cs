/*
 * Holds the authorization function record and the page function list for the current session.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Authentication;
using System.Collections.Generic;

namespace RALSAREL.Common.StaticData
{
    public static class UserAuthentication
    {

        public static ralsarel_tbl_yetkilendirme_fonksiyon AutFunction { get; set; }

        public static List<AuthenticationFunction> PageFunctionList { get; set; }

        /// <summary>
        /// Null arguments are replaced with a new empty list or a new empty record. After this call
        /// neither property is null unless it is set again.
        /// </summary>
        public static void BuildData(List<AuthenticationFunction> _PageFunctionList, ralsarel_tbl_yetkilendirme_fonksiyon _AutFunction)
        {
            PageFunctionList = _PageFunctionList;
            AutFunction = _AutFunction;
            if (PageFunctionList == null)
            {
                PageFunctionList = new List<AuthenticationFunction>();
            }
            if (AutFunction == null)
            {
                AutFunction = new ralsarel_tbl_yetkilendirme_fonksiyon();
            }
        }
    }
}
