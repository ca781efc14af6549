/*
 * Copies a response body into a caller-supplied stream while passing it through to CEF unchanged.
 * Each Filter call moves as many bytes as both CEF buffers allow, writing the same bytes to CEF's
 * output and to the capture stream.
 */
using CefSharp;
using System;
using System.IO;
using System.Linq;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Network
{
    internal class CefStreamResponseFilter : IResponseFilter
    {
        private Stream responseStream;

        public CefStreamResponseFilter(Stream stream)
        {
            this.responseStream = stream;
        }

        bool IResponseFilter.InitFilter()
        {
            // Filtering starts only when a writable stream was supplied.
            return (this.responseStream != null && this.responseStream.CanWrite);
        }

        FilterStatus IResponseFilter.Filter(System.IO.Stream dataIn, out long dataInRead, System.IO.Stream dataOut, out long dataOutWritten)
        {
            if (dataIn == null)
            {
                dataInRead = 0;
                dataOutWritten = 0;

                return FilterStatus.Done;
            }

            // Example: with 100 bytes in and 64 bytes of output room, 64 bytes are copied and
            // NeedMoreData is returned. With 40 bytes in and 64 of room, 40 are copied and Done is
            // returned.
            dataInRead = Math.Min(dataOut.Length, dataIn.Length);
            dataOutWritten = dataInRead;

            var buffer = new byte[dataInRead];

            dataIn.Read(buffer, 0, buffer.Length);
            dataOut.Write(buffer, 0, buffer.Length);
            this.responseStream.Write(buffer, 0, buffer.Length);

            if (dataInRead >= dataIn.Length)
            {
                return  FilterStatus.Done;
            }
            else
            {
                return FilterStatus.NeedMoreData;
            }
        }

        void IDisposable.Dispose()
        {
            // Only the reference is dropped. The stream stays with its owner, which reads it after
            // the load completes.
            this.responseStream = null;
        }
    }
}
