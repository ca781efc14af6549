/*
 * Exception types for REST service failures and licensing. RestServiceException derives directly
 * from Exception, and the seven subclasses named after HTTP failure conditions add nothing but
 * constructors. A catch of RestServiceException therefore catches all seven, while a catch of one
 * subclass catches only that case. FailedScenarioException adds a RequestObject slot, and
 * LicenceException stands alone.
 */
using System;

namespace RALSAREL.Common.Exceptions
{
    /// <summary>
    /// Adds no state; each constructor forwards to the matching RestServiceException constructor,
    /// which forwards to Exception.
    /// </summary>
    public class UnauthorizedRestServiceException : RestServiceException
    {
        /// <summary>
        /// With no message, Exception supplies its default text naming the type.
        /// </summary>
        public UnauthorizedRestServiceException()
        {
        }

        public UnauthorizedRestServiceException(string message)
            : base(message)
        {
        }

        public UnauthorizedRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A catch clause for any subclass must come before one for RestServiceException; the compiler
    /// rejects the reverse order.
    /// </summary>
    public class InternalServerErrorRestServiceException : RestServiceException
    {
        public InternalServerErrorRestServiceException()
        {
        }

        public InternalServerErrorRestServiceException(string message)
            : base(message)
        {
        }

        public InternalServerErrorRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Since all the subclasses share one base type, a handler that treats every failure alike can
    /// catch RestServiceException instead of listing each subclass.
    /// </summary>
    public class ServiceUnavailableRestServiceException : RestServiceException
    {
        public ServiceUnavailableRestServiceException()
        {
        }

        public ServiceUnavailableRestServiceException(string message)
            : base(message)
        {
        }

        public ServiceUnavailableRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Differs from ServiceUnavailableRestServiceException only by type; neither carries a status
    /// code or a response body.
    /// </summary>
    public class GatewayTimeoutRestServiceException : RestServiceException
    {
        public GatewayTimeoutRestServiceException()
        {
        }

        public GatewayTimeoutRestServiceException(string message)
            : base(message)
        {
        }

        public GatewayTimeoutRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class ForbiddenRestServiceException : RestServiceException
    {
        public ForbiddenRestServiceException()
        {
        }

        public ForbiddenRestServiceException(string message)
            : base(message)
        {
        }

        public ForbiddenRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class BadGatewayRestServiceException : RestServiceException
    {
        public BadGatewayRestServiceException()
        {
        }

        public BadGatewayRestServiceException(string message)
            : base(message)
        {
        }

        public BadGatewayRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class NotFoundRestServiceException : RestServiceException
    {
        public NotFoundRestServiceException()
        {
        }

        public NotFoundRestServiceException(string message)
            : base(message)
        {
        }

        public NotFoundRestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Common base with no status code property, so the failing status is known only from which
    /// subclass was thrown or from the message.
    /// </summary>
    public class RestServiceException : Exception
    {
        public RestServiceException()
        {
        }

        public RestServiceException(string message)
            : base(message)
        {
        }

        public RestServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Not a RestServiceException, so catches for REST failures do not catch it.
    /// </summary>
    public class FailedScenarioException : Exception
    {
        /// <summary>
        /// Untyped slot that no constructor fills, so it stays null unless assigned after
        /// construction.
        /// </summary>
        public object RequestObject { get; set; }

        public FailedScenarioException()
        {
        }

        public FailedScenarioException(string message)
            : base(message)
        {
        }

        public FailedScenarioException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// LicenceInsufficientInfoException, LicenceInvalidInfoException and LicencePasifException also
    /// derive straight from Exception rather than from this type, so catching LicenceException does
    /// not catch them.
    /// </summary>
    public class LicenceException : Exception
    {
        public LicenceException()
        {
        }

        public LicenceException(string message)
            : base(message)
        {
        }

        public LicenceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
