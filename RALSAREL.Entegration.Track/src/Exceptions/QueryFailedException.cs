/*
 * Exception that carries the ralsarel_tbl_tracker_query that failed along with its message, so a
 * handler can read which query failed through Query. The second constructor also keeps the inner
 * exception.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Entegration.Track.Exceptions
{
    public class QueryFailedException : Exception
    {
        public ralsarel_tbl_tracker_query Query { get; set; }
        
        public QueryFailedException(ralsarel_tbl_tracker_query query, string message) : base(message)
        {
            Query = query;
        }

        public QueryFailedException(ralsarel_tbl_tracker_query query, string message, Exception ex) : base(message, ex)
        {
            Query = query;
        }
    }
}
