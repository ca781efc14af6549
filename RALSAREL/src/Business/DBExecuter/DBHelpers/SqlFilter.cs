/*
 * What WhereBuilder.BuildQuery returns: condition text plus the parameters its placeholders refer
 * to.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public class SqlFilter
    {
        public string QueryText { get; set; }
        public List<DbParameter> QueryParams { get; set; }
    }
}
