/*
 * Supplies a WCF message encoding whose SOAP version and write encoding are passed on to an
 * encoder factory, plus a decoder fallback that hands replacement work to a separate buffer type.
 */
using System.Text;
using System.ServiceModel.Channels;

namespace RALSAREL.Common.Helpers.EncodeDecode.Soap
{
    #region Encoder implementations

    public class AdaptiveTurkishEncodingBindingElement : MessageEncodingBindingElement
    {
        /// <summary>
        /// Get/Set encoding for the message writer.
        /// </summary>
        public Encoding WriteEncoding { get; set; } = Encoding.UTF8;

        /// <summary>
        /// Defaults to SOAP 1.1 unless a caller sets another version.
        /// </summary>
        public override MessageVersion MessageVersion { get; set; } = MessageVersion.Soap11;


        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new AdaptiveTurkishEncoderFactory(MessageVersion, WriteEncoding);
        }

        public override BindingElement Clone()
        {
            // Copies both settings so a cloned binding keeps the same encoder configuration.
            return new AdaptiveTurkishEncodingBindingElement() { WriteEncoding = WriteEncoding, MessageVersion = MessageVersion };
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // Adding itself to the binding parameters lets the inner channel layers find this
            // encoding element before their factory is built.
            context.BindingParameters.Add(this);

            return context.BuildInnerChannelFactory<TChannel>();
        }

    }

    public class Windows1254DecoderFallback : DecoderFallback
    {
        /// <summary>
        /// Each fallback replacement yields at most one character.
        /// </summary>
        public override int MaxCharCount => 1;

        public override DecoderFallbackBuffer CreateFallbackBuffer()
        {
            return new Windows1254FallbackBuffer();
        }
    }

    #endregion

}
