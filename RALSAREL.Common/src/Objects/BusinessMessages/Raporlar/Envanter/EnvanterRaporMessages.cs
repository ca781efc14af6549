/*
 * Request and response pairs for four inventory reports: a general inventory narrowed by a
 * FilterResult, a product listing and a product stock listing each keyed by product ids, and a
 * stock level between two dates. Each request derives from BaseBusinessRequest and each response
 * from BaseBusinessResponse. Only the members marked [DataMember] are serialized.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter
{
    /// <summary>
    /// General inventory report filtered like the product search (rpt_fun_genel_envanter_getir).
    /// </summary>
    [DataContract()]
    public class GenelEnvanterRaporRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Null until set; its filter fields decide which products enter the report.
        /// </summary>
        [DataMember()]
        public FilterResult FilterResult { get; set; }
    }

    [DataContract()]
    public class GenelEnvanterRaporResponse : BaseBusinessResponse
    {
        [DataMember()]
        public List<ralsarel_view_rpt_genel_envanter> EnvanterHareket { get; set; }
    }

    [DataContract()]
    public class UrunDokumRaporRequest : BaseBusinessRequest
    {
        [DataMember()]
        public List<int> UrunIdList { get; set; }
    }

    [DataContract()]
    public class UrunDokumRaporResponse : BaseBusinessResponse
    {
        [DataMember()]
        public List<ralsarel_view_rpt_urun_dokum> UrunDokumList { get; set; }
    }

    [DataContract()]
    public class UrunStokDokumRaporRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Same shape as UrunDokumRaporRequest.UrunIdList, but it is answered with UrunStokDokum
        /// objects rather than view rows.
        /// </summary>
        [DataMember()]
        public List<int> UrunIdList { get; set; }
    }

    [DataContract()]
    public class UrunStokDokumRaporResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Holds UrunStokDokum objects rather than a ralsarel_view row type, unlike the other
        /// responses here.
        /// </summary>
        [DataMember()]
        public List<UrunStokDokum> UrunStokDokumList { get; set; }
    }

    /// <summary>
    /// Stock level of the given products between two dates (fun_rpt_urun_stok_seviye_getir).
    /// </summary>
    [DataContract()]
    public class UrunStokSeviyeRaporRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Both dates are non-nullable, so an unset bound is sent as DateTime.MinValue rather than
        /// left out.
        /// </summary>
        [DataMember()]
        public DateTime BaslangicTarihi { get; set; }
        [DataMember()]
        public DateTime BitisTarihi { get; set; }
        [DataMember()]
        public List<int> UrunIdList { get; set; }
    }
}
