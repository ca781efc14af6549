/*
 * Plain class describing one announcement: an Id, an int Type, two URL strings, a date and a
 * ShowType string.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    public class RalsarelAnnouncement
    {

        public int Id { get; set; }
        public int Type { get; set; }
        public string Url { get; set; }
        public DateTime Date { get; set; }
        public string ShowType { get; set; }
        public string ExternalUrl { get; set; }

    }
}
