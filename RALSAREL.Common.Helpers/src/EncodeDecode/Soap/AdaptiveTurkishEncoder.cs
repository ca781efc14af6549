using System;
using System.IO;
using System.ServiceModel.Channels;
using System.Text;

namespace RALSAREL.Common.Helpers.EncodeDecode.Soap
{
    /// <summary>
    /// Encoder factory of AdaptiveTurkishEncodingBindingElement: writes with the chosen encoding and
    /// reads answers that claim UTF-8 but hold Windows-1254 (Turkish) bytes.
    /// </summary>
    public class AdaptiveTurkishEncoderFactory : MessageEncoderFactory
    {
        private readonly MessageEncoder encoder;
        private readonly MessageVersion messageVersion;

        public AdaptiveTurkishEncoderFactory(MessageVersion messageVersion, Encoding writeEncoding)
        {
            this.messageVersion = messageVersion;
            encoder = new AdaptiveTurkishEncoder(messageVersion, writeEncoding);
        }

        public override MessageEncoder Encoder => encoder;

        public override MessageVersion MessageVersion => messageVersion;
    }

    /// <summary>
    /// Reads a message as UTF-8, where a byte that is not valid UTF-8 is taken as Windows-1254
    /// (so "ş" sent as the single byte 0xFE still reads as "ş"), then hands the text on to the
    /// standard text encoder. Writing is left to the standard text encoder as it is.
    /// </summary>
    public class AdaptiveTurkishEncoder : MessageEncoder
    {
        private readonly MessageEncoder inner;
        private static readonly Encoding ReadEncoding = Encoding.GetEncoding("utf-8", EncoderFallback.ReplacementFallback, new Windows1254DecoderFallback());

        public AdaptiveTurkishEncoder(MessageVersion messageVersion, Encoding writeEncoding)
        {
            inner = new TextMessageEncodingBindingElement(messageVersion, writeEncoding).CreateMessageEncoderFactory().Encoder;
        }

        public override string ContentType => inner.ContentType;

        public override string MediaType => inner.MediaType;

        public override MessageVersion MessageVersion => inner.MessageVersion;

        public override bool IsContentTypeSupported(string contentType)
        {
            return true;
        }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            var text = ReadEncoding.GetString(buffer.Array, buffer.Offset, buffer.Count);
            bufferManager.ReturnBuffer(buffer.Array);
            var bytes = Encoding.UTF8.GetBytes(text);
            var utf8Buffer = bufferManager.TakeBuffer(bytes.Length);
            Array.Copy(bytes, utf8Buffer, bytes.Length);
            return inner.ReadMessage(new ArraySegment<byte>(utf8Buffer, 0, bytes.Length), bufferManager, Utf8ContentType(contentType));
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
        {
            using (var reader = new StreamReader(stream, ReadEncoding))
            {
                var bytes = Encoding.UTF8.GetBytes(reader.ReadToEnd());
                return inner.ReadMessage(new MemoryStream(bytes), maxSizeOfHeaders, Utf8ContentType(contentType));
            }
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            return inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            inner.WriteMessage(message, stream);
        }

        /// <summary>The text is UTF-8 from here on, whatever charset the answer named.</summary>
        private static string Utf8ContentType(string contentType)
        {
            var mediaType = string.IsNullOrEmpty(contentType) ? "text/xml" : contentType.Split(';')[0].Trim();
            return mediaType + "; charset=utf-8";
        }
    }

    /// <summary>Turns bytes that are not valid UTF-8 into the characters Windows-1254 gives them.</summary>
    public class Windows1254FallbackBuffer : DecoderFallbackBuffer
    {
        private static readonly Encoding Windows1254 = Encoding.GetEncoding(1254);
        private char[] chars = new char[0];
        private int position;

        public override bool Fallback(byte[] bytesUnknown, int index)
        {
            chars = Windows1254.GetChars(bytesUnknown);
            position = 0;
            return chars.Length > 0;
        }

        public override char GetNextChar()
        {
            return position < chars.Length ? chars[position++] : '\0';
        }

        public override bool MovePrevious()
        {
            if (position == 0)
                return false;
            position--;
            return true;
        }

        public override int Remaining => chars.Length - position;

        public override void Reset()
        {
            chars = new char[0];
            position = 0;
        }
    }
}
