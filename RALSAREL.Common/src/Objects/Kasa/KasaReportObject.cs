/*
 * A plain holder for a MemoryStream, a double height and width and two DateTimes. It never
 * disposes the stream.
 */
using System;
using System.IO;

namespace RALSAREL.Common.Objects.Kasa
{
    public class KasaReportObject
    {
        public MemoryStream MemoryStream { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
