// Message contracts of the NetGSM SOAP service, written from the calls that smsnnClient makes.
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.NetGSMWebService
{
    /// <summary>
    /// ConfigurationName is the contract name that a configuration endpoint must give for a client
    /// built on this interface. Namespace is the namespace of the wrapper elements that the message
    /// contracts below also use.
    /// </summary>
    [ServiceContract(Namespace = "http://sms/", ConfigurationName = "NetGSMWebService.smsnn")]
    public interface smsnn
    {
        /// <summary>
        /// An empty Action sends the request with an empty SOAPAction, and a ReplyAction of "*"
        /// accepts a reply whatever its action. XmlSerializerFormat switches these operations from
        /// DataContractSerializer to XmlSerializer, and SupportFaults makes faults read with it
        /// too.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        smsGonderNNV2Response smsGonderNNV2(smsGonderNNV2Request request);

        /// <summary>
        /// smsGonderNNV3 carries the same members as smsGonderNNV2 plus a trailing appkey.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        smsGonderNNV3Response smsGonderNNV3(smsGonderNNV3Request request);

        /// <summary>
        /// sms_gonder_1n and the smsGonder1N operations pair one msg string with a gsm array, while
        /// the NN operations send msg as an array too.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        sms_gonder_1nResponse sms_gonder_1n(sms_gonder_1nRequest request);

        /// <summary>
        /// smsGonder1NV2 drops the company member of sms_gonder_1n and adds an int filter at the
        /// end.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        smsGonder1NV2Response smsGonder1NV2(smsGonder1NV2Request request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        smsGonder1NV3Response smsGonder1NV3(smsGonder1NV3Request request);

        /// <summary>
        /// kredi, paketkampanya, gondericiadlari and gelensms take only username and password.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        krediResponse kredi(krediRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        paketkampanyaResponse paketkampanya(paketkampanyaRequest request);

        /// <summary>
        /// rapor sends bulkid, status and version. rapor_v2 adds telno and detail, and raporV3
        /// drops version in favour of header, a date range and type.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        raporResponse rapor(raporRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        rapor_v2Response rapor_v2(rapor_v2Request request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        raporV3Response raporV3(raporV3Request request);

        /// <summary>
        /// Like every operation here, gondericiadlari replies with one string in a return element;
        /// reading meaning from it is left to the caller.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        gondericiadlariResponse gondericiadlari(gondericiadlariRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        gelensmsResponse gelensms(gelensmsRequest request);

        /// <summary>
        /// gelensmsV2 extends gelensms with startdate, stopdate and an int type.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        gelensmsV2Response gelensmsV2(gelensmsV2Request request);

        /// <summary>
        /// sms_gonder_nn has the members of sms_gonder_1n, but msg is an array as in the NN
        /// operations.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        sms_gonder_nnResponse sms_gonder_nn(sms_gonder_nnRequest request);
    }

    [MessageContract(WrapperName = "smsGonderNNV2", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonderNNV2Request
    {
        /// <summary>
        /// Namespace "" together with the Unqualified form writes each member as a child of the
        /// smsGonderNNV2 wrapper with no namespace. Order fixes the sequence from username at 0 to
        /// filter at 9.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        /// <summary>
        /// Like the other string members, a null header is left out of the body, because XmlElement
        /// defaults to not nullable.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// With XmlElement on an array, XmlSerializer writes one msg element per item and no
        /// enclosing element. For example, msg of "a" and "b" becomes two sibling msg elements, and
        /// a null or empty array writes none.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("msg", Form = XmlSchemaForm.Unqualified)]
        public string[] msg;
        /// <summary>
        /// gsm is written the same way as repeated gsm elements. Nothing here compares its length
        /// with that of msg.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("gsm", Form = XmlSchemaForm.Unqualified)]
        public string[] gsm;
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("encoding", Form = XmlSchemaForm.Unqualified)]
        public string encoding;
        /// <summary>
        /// startdate and stopdate are plain strings, so whatever text the caller supplies is sent
        /// unchanged, with no DateTime conversion.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("bayikodu", Form = XmlSchemaForm.Unqualified)]
        public string bayikodu;
        /// <summary>
        /// An int has no null, so filter is written even when never set, going out as 0.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("filter", Form = XmlSchemaForm.Unqualified)]
        public int filter;

        /// <summary>
        /// The parameterless constructor lets the serializer create the object when it builds or
        /// reads a message.
        /// </summary>
        public smsGonderNNV2Request()
        {
        }

        /// <summary>
        /// Copies each argument into the field of the same name. The arrays are stored by
        /// reference, so changing them before the call changes what is sent.
        /// </summary>
        public smsGonderNNV2Request(string username, string password, string header, string[] msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter)
        {
            this.username = username;
            this.password = password;
            this.header = header;
            this.msg = msg;
            this.gsm = gsm;
            this.encoding = encoding;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.bayikodu = bayikodu;
            this.filter = filter;
        }
    }

    [MessageContract(WrapperName = "smsGonderNNV2Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonderNNV2Response
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "smsGonderNNV3", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonderNNV3Request
    {
        /// <summary>
        /// Members 0 to 9 match smsGonderNNV2Request in name, type and order.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// msg goes out as repeated msg elements, one per array item, directly inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("msg", Form = XmlSchemaForm.Unqualified)]
        public string[] msg;
        /// <summary>
        /// gsm likewise becomes one gsm element per item, and a null array writes no gsm elements
        /// at all.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("gsm", Form = XmlSchemaForm.Unqualified)]
        public string[] gsm;
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("encoding", Form = XmlSchemaForm.Unqualified)]
        public string encoding;
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("bayikodu", Form = XmlSchemaForm.Unqualified)]
        public string bayikodu;
        /// <summary>
        /// filter at Order 9 still comes before appkey; an unset filter is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("filter", Form = XmlSchemaForm.Unqualified)]
        public int filter;
        /// <summary>
        /// appkey comes last at Order 10 and, when null, is left out like the other strings.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 10)]
        [XmlElement("appkey", Form = XmlSchemaForm.Unqualified)]
        public string appkey;

        public smsGonderNNV3Request()
        {
        }

        /// <summary>
        /// appkey is the final parameter, following its Order 10 position in the body.
        /// </summary>
        public smsGonderNNV3Request(string username, string password, string header, string[] msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter, string appkey)
        {
            this.username = username;
            this.password = password;
            this.header = header;
            this.msg = msg;
            this.gsm = gsm;
            this.encoding = encoding;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.bayikodu = bayikodu;
            this.filter = filter;
            this.appkey = appkey;
        }
    }

    [MessageContract(WrapperName = "smsGonderNNV3Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonderNNV3Response
    {
        /// <summary>
        /// The reply arrives as one string in the return element, just as for smsGonderNNV2.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "sms_gonder_1n", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class sms_gonder_1nRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        /// <summary>
        /// company takes Order 2, so header, msg and each later member sit one place further on
        /// than in smsGonderNNV2Request.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("company", Form = XmlSchemaForm.Unqualified)]
        public string company;
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// Here msg is a single string, written as one msg element alongside the gsm array.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("msg", Form = XmlSchemaForm.Unqualified)]
        public string msg;
        /// <summary>
        /// Each gsm entry becomes its own gsm element; an empty array sends none.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("gsm", Form = XmlSchemaForm.Unqualified)]
        public string[] gsm;
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("encoding", Form = XmlSchemaForm.Unqualified)]
        public string encoding;
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        /// <summary>
        /// bayikodu is the last member, and this request has no filter.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("bayikodu", Form = XmlSchemaForm.Unqualified)]
        public string bayikodu;

        public sms_gonder_1nRequest()
        {
        }

        /// <summary>
        /// company comes before header in the parameters too, so arguments given positionally must
        /// follow that order.
        /// </summary>
        public sms_gonder_1nRequest(string username, string password, string company, string header, string msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu)
        {
            this.username = username;
            this.password = password;
            this.company = company;
            this.header = header;
            this.msg = msg;
            this.gsm = gsm;
            this.encoding = encoding;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.bayikodu = bayikodu;
        }
    }

    [MessageContract(WrapperName = "sms_gonder_1nResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class sms_gonder_1nResponse
    {
        /// <summary>
        /// The return string is handed back unparsed.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "smsGonder1NV2", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonder1NV2Request
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        /// <summary>
        /// With no company member, header sits at Order 2 as in the NN requests.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// msg is one string, as in sms_gonder_1n, sent as a single element.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("msg", Form = XmlSchemaForm.Unqualified)]
        public string msg;
        /// <summary>
        /// gsm is the only array here and is written as repeated gsm elements.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("gsm", Form = XmlSchemaForm.Unqualified)]
        public string[] gsm;
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("encoding", Form = XmlSchemaForm.Unqualified)]
        public string encoding;
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("bayikodu", Form = XmlSchemaForm.Unqualified)]
        public string bayikodu;
        /// <summary>
        /// filter closes the body at Order 9; left unset, it goes out as 0.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("filter", Form = XmlSchemaForm.Unqualified)]
        public int filter;

        public smsGonder1NV2Request()
        {
        }

        /// <summary>
        /// The parameter order matches the Order values, from username through filter.
        /// </summary>
        public smsGonder1NV2Request(string username, string password, string header, string msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter)
        {
            this.username = username;
            this.password = password;
            this.header = header;
            this.msg = msg;
            this.gsm = gsm;
            this.encoding = encoding;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.bayikodu = bayikodu;
            this.filter = filter;
        }
    }

    [MessageContract(WrapperName = "smsGonder1NV2Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonder1NV2Response
    {
        /// <summary>
        /// The result is a single string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "smsGonder1NV3", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonder1NV3Request
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// One msg string is paired with the gsm array, as in smsGonder1NV2Request.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("msg", Form = XmlSchemaForm.Unqualified)]
        public string msg;
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("gsm", Form = XmlSchemaForm.Unqualified)]
        public string[] gsm;
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("encoding", Form = XmlSchemaForm.Unqualified)]
        public string encoding;
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("bayikodu", Form = XmlSchemaForm.Unqualified)]
        public string bayikodu;
        /// <summary>
        /// filter at Order 9 comes before appkey, just as in smsGonderNNV3Request.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("filter", Form = XmlSchemaForm.Unqualified)]
        public int filter;
        /// <summary>
        /// appkey is the one member that smsGonder1NV3Request adds to smsGonder1NV2Request, and it
        /// is omitted when null.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 10)]
        [XmlElement("appkey", Form = XmlSchemaForm.Unqualified)]
        public string appkey;

        public smsGonder1NV3Request()
        {
        }

        /// <summary>
        /// The constructor takes the same ten arguments as smsGonder1NV2Request plus appkey last.
        /// </summary>
        public smsGonder1NV3Request(string username, string password, string header, string msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter, string appkey)
        {
            this.username = username;
            this.password = password;
            this.header = header;
            this.msg = msg;
            this.gsm = gsm;
            this.encoding = encoding;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.bayikodu = bayikodu;
            this.filter = filter;
            this.appkey = appkey;
        }
    }

    [MessageContract(WrapperName = "smsGonder1NV3Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class smsGonder1NV3Response
    {
        /// <summary>
        /// The whole reply arrives as one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "kredi", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class krediRequest
    {
        /// <summary>
        /// Only the two credential members are sent; a null value drops its element from the body.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;

        public krediRequest()
        {
        }

        /// <summary>
        /// Sets both credential fields, which are the request's only members.
        /// </summary>
        public krediRequest(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }

    [MessageContract(WrapperName = "krediResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class krediResponse
    {
        /// <summary>
        /// The reply is one string in return, with no structure defined here.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "paketkampanya", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class paketkampanyaRequest
    {
        /// <summary>
        /// The same two credential members as krediRequest, but under the paketkampanya wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;

        public paketkampanyaRequest()
        {
        }

        /// <summary>
        /// Fills username and password, the two members sent.
        /// </summary>
        public paketkampanyaRequest(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }

    [MessageContract(WrapperName = "paketkampanyaResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class paketkampanyaResponse
    {
        /// <summary>
        /// The reply is one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "rapor", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class raporRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        /// <summary>
        /// bulkid is a string and is left out when null.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("bulkid", Form = XmlSchemaForm.Unqualified)]
        public string bulkid;
        /// <summary>
        /// status and version are ints and are written even when unset, going out as 0.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("status", Form = XmlSchemaForm.Unqualified)]
        public int status;
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("version", Form = XmlSchemaForm.Unqualified)]
        public int version;

        public raporRequest()
        {
        }

        /// <summary>
        /// Parameters follow the body order: credentials, then bulkid, status and version.
        /// </summary>
        public raporRequest(string username, string password, string bulkid, int status, int version)
        {
            this.username = username;
            this.password = password;
            this.bulkid = bulkid;
            this.status = status;
            this.version = version;
        }
    }

    [MessageContract(WrapperName = "raporResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class raporResponse
    {
        /// <summary>
        /// The report comes back as one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "rapor_v2", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class rapor_v2Request
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("bulkid", Form = XmlSchemaForm.Unqualified)]
        public string bulkid;
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("status", Form = XmlSchemaForm.Unqualified)]
        public int status;
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("version", Form = XmlSchemaForm.Unqualified)]
        public int version;
        /// <summary>
        /// telno, an array, becomes one telno element per number after version; a null array writes
        /// none.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("telno", Form = XmlSchemaForm.Unqualified)]
        public string[] telno;
        /// <summary>
        /// detail is an int at Order 6 and goes out as 0 when not set.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("detail", Form = XmlSchemaForm.Unqualified)]
        public int detail;

        public rapor_v2Request()
        {
        }

        /// <summary>
        /// telno sits between version and detail, matching the Order values.
        /// </summary>
        public rapor_v2Request(string username, string password, string bulkid, int status, int version, string[] telno, int detail)
        {
            this.username = username;
            this.password = password;
            this.bulkid = bulkid;
            this.status = status;
            this.version = version;
            this.telno = telno;
            this.detail = detail;
        }
    }

    [MessageContract(WrapperName = "rapor_v2Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class rapor_v2Response
    {
        /// <summary>
        /// The reply is one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "raporV3", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class raporV3Request
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("bulkid", Form = XmlSchemaForm.Unqualified)]
        public string bulkid;
        /// <summary>
        /// In raporV3 telno is at Order 3, straight after bulkid and ahead of header.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("telno", Form = XmlSchemaForm.Unqualified)]
        public string[] telno;
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// startdate and stopdate are strings, so their format is whatever the caller passes.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        /// <summary>
        /// type, status and detail are ints, so each is always written; any left unset is sent as
        /// 0.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("type", Form = XmlSchemaForm.Unqualified)]
        public int type;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("status", Form = XmlSchemaForm.Unqualified)]
        public int status;
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("detail", Form = XmlSchemaForm.Unqualified)]
        public int detail;

        public raporV3Request()
        {
        }

        /// <summary>
        /// The arguments follow the body order, with the three ints last.
        /// </summary>
        public raporV3Request(string username, string password, string bulkid, string[] telno, string header, string startdate, string stopdate, int type, int status, int detail)
        {
            this.username = username;
            this.password = password;
            this.bulkid = bulkid;
            this.telno = telno;
            this.header = header;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.type = type;
            this.status = status;
            this.detail = detail;
        }
    }

    [MessageContract(WrapperName = "raporV3Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class raporV3Response
    {
        /// <summary>
        /// The result is one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "gondericiadlari", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class gondericiadlariRequest
    {
        /// <summary>
        /// username and password are the only members; a null one is omitted.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;

        public gondericiadlariRequest()
        {
        }

        public gondericiadlariRequest(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }

    [MessageContract(WrapperName = "gondericiadlariResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class gondericiadlariResponse
    {
        /// <summary>
        /// The sender-name reply is one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "gelensms", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class gelensmsRequest
    {
        /// <summary>
        /// The request carries only the credentials.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;

        public gelensmsRequest()
        {
        }

        public gelensmsRequest(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }

    [MessageContract(WrapperName = "gelensmsResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class gelensmsResponse
    {
        /// <summary>
        /// The reply is one string in return, left to the caller to read.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "gelensmsV2", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class gelensmsV2Request
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        /// <summary>
        /// The date range is sent as two strings, with no conversion here.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        /// <summary>
        /// type is an int at Order 4 and is sent as 0 when unset.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("type", Form = XmlSchemaForm.Unqualified)]
        public int type;

        public gelensmsV2Request()
        {
        }

        /// <summary>
        /// Arguments follow the body order: the credentials, the two dates, then type.
        /// </summary>
        public gelensmsV2Request(string username, string password, string startdate, string stopdate, int type)
        {
            this.username = username;
            this.password = password;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.type = type;
        }
    }

    [MessageContract(WrapperName = "gelensmsV2Response", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class gelensmsV2Response
    {
        /// <summary>
        /// The reply is one string in return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContract(WrapperName = "sms_gonder_nn", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class sms_gonder_nnRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("username", Form = XmlSchemaForm.Unqualified)]
        public string username;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("password", Form = XmlSchemaForm.Unqualified)]
        public string password;
        /// <summary>
        /// company at Order 2 moves header and the later members one place on, as in
        /// sms_gonder_1nRequest.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("company", Form = XmlSchemaForm.Unqualified)]
        public string company;
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("header", Form = XmlSchemaForm.Unqualified)]
        public string header;
        /// <summary>
        /// msg is an array here, written as repeated msg elements, one per item.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        [XmlElement("msg", Form = XmlSchemaForm.Unqualified)]
        public string[] msg;
        /// <summary>
        /// gsm is written the same way. Nothing in this type ties the number of gsm entries to the
        /// number of msg entries.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 5)]
        [XmlElement("gsm", Form = XmlSchemaForm.Unqualified)]
        public string[] gsm;
        [MessageBodyMember(Namespace = "", Order = 6)]
        [XmlElement("encoding", Form = XmlSchemaForm.Unqualified)]
        public string encoding;
        [MessageBodyMember(Namespace = "", Order = 7)]
        [XmlElement("startdate", Form = XmlSchemaForm.Unqualified)]
        public string startdate;
        [MessageBodyMember(Namespace = "", Order = 8)]
        [XmlElement("stopdate", Form = XmlSchemaForm.Unqualified)]
        public string stopdate;
        /// <summary>
        /// bayikodu closes the body, and there is no filter member.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 9)]
        [XmlElement("bayikodu", Form = XmlSchemaForm.Unqualified)]
        public string bayikodu;

        public sms_gonder_nnRequest()
        {
        }

        /// <summary>
        /// The parameter order runs company before header, matching the Order values.
        /// </summary>
        public sms_gonder_nnRequest(string username, string password, string company, string header, string[] msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu)
        {
            this.username = username;
            this.password = password;
            this.company = company;
            this.header = header;
            this.msg = msg;
            this.gsm = gsm;
            this.encoding = encoding;
            this.startdate = startdate;
            this.stopdate = stopdate;
            this.bayikodu = bayikodu;
        }
    }

    [MessageContract(WrapperName = "sms_gonder_nnResponse", WrapperNamespace = "http://sms/", IsWrapped = true)]
    public partial class sms_gonder_nnResponse
    {
        /// <summary>
        /// The reply is one string in return, like every response type here.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;
    }

}
