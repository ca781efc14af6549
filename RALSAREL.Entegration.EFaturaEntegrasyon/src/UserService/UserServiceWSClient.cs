// Kolaysoft user SOAP service (UserServiceWS) as EInvoiceKolaySoftService calls it, and the types
// that musteriPayload names.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.UserService
{
    /// <summary>
    /// The namespace differs from the entegrator services'. ConfigurationName is the name a
    /// configured endpoint must use.
    /// </summary>
    [ServiceContract(Namespace = "http://service.common.newuserservice.kolaysoft.com.tr/", ConfigurationName = "UserService.UserServiceWS")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface UserServiceWS
    {
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        musteriDto musteriGetir([XmlElement(Form = XmlSchemaForm.Unqualified)] string vknTckn);
    }

    public class UserServiceWSClient : ClientBase<UserServiceWS>, UserServiceWS
    {
        public UserServiceWSClient()
        {
        }

        public UserServiceWSClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public musteriDto musteriGetir(string vknTckn) => Channel.musteriGetir(vknTckn);
    }

    /// <summary>
    /// Either the customer record or the service's error messages.
    /// </summary>
    [XmlType(Namespace = "http://service.common.newuserservice.kolaysoft.com.tr/")]
    public class musteriDto
    {
        /// <summary>
        /// Each message is a repeated hataMesaji element; with no messages, none arrive.
        /// </summary>
        [XmlElement("hataMesaji", Form = XmlSchemaForm.Unqualified)] public string[] hataMesaji { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public musteriPayload musteriPayload { get; set; }
    }

    /// <summary>
    /// This and the two payload types below have no members, so XmlSerializer skips any child
    /// elements the service sends for them.
    /// </summary>
    [XmlType(Namespace = "http://service.common.newuserservice.kolaysoft.com.tr/")]
    public class krediPayload
    {
    }

    [XmlType(Namespace = "http://service.common.newuserservice.kolaysoft.com.tr/")]
    public class sozlesmePayload
    {
    }

    [XmlType(Namespace = "http://service.common.newuserservice.kolaysoft.com.tr/")]
    public class subePayload
    {
    }

    /// <summary>
    /// Values travel as the member names. Text matching neither makes deserialization throw, and
    /// renaming a member changes what is read.
    /// </summary>
    [XmlType(Namespace = "http://service.common.newuserservice.kolaysoft.com.tr/")]
    public enum kurumTuru
    {
        OZEL,
        KAMU
    }
}
