namespace RALSAREL.Entegration.SMSEntegration.NetGSMWebService
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class smsnnClient : System.ServiceModel.ClientBase<smsnn>, smsnn
    {

        public smsnnClient()
        {
        }

        public smsnnClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public smsnnClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public smsnnClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public smsnnClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        smsGonderNNV2Response smsnn.smsGonderNNV2(smsGonderNNV2Request request)
        {
            return base.Channel.smsGonderNNV2(request);
        }

        public string smsGonderNNV2(string username, string password, string header, string[] msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter)
        {
            smsGonderNNV2Request inValue = new smsGonderNNV2Request();
            inValue.username = username;
            inValue.password = password;
            inValue.header = header;
            inValue.msg = msg;
            inValue.gsm = gsm;
            inValue.encoding = encoding;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.bayikodu = bayikodu;
            inValue.filter = filter;
            smsGonderNNV2Response retVal = ((smsnn)(this)).smsGonderNNV2(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        smsGonderNNV3Response smsnn.smsGonderNNV3(smsGonderNNV3Request request)
        {
            return base.Channel.smsGonderNNV3(request);
        }

        public string smsGonderNNV3(string username, string password, string header, string[] msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter, string appkey)
        {
            smsGonderNNV3Request inValue = new smsGonderNNV3Request();
            inValue.username = username;
            inValue.password = password;
            inValue.header = header;
            inValue.msg = msg;
            inValue.gsm = gsm;
            inValue.encoding = encoding;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.bayikodu = bayikodu;
            inValue.filter = filter;
            inValue.appkey = appkey;
            smsGonderNNV3Response retVal = ((smsnn)(this)).smsGonderNNV3(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sms_gonder_1nResponse smsnn.sms_gonder_1n(sms_gonder_1nRequest request)
        {
            return base.Channel.sms_gonder_1n(request);
        }

        public string sms_gonder_1n(string username, string password, string company, string header, string msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu)
        {
            sms_gonder_1nRequest inValue = new sms_gonder_1nRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.company = company;
            inValue.header = header;
            inValue.msg = msg;
            inValue.gsm = gsm;
            inValue.encoding = encoding;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.bayikodu = bayikodu;
            sms_gonder_1nResponse retVal = ((smsnn)(this)).sms_gonder_1n(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        smsGonder1NV2Response smsnn.smsGonder1NV2(smsGonder1NV2Request request)
        {
            return base.Channel.smsGonder1NV2(request);
        }

        public string smsGonder1NV2(string username, string password, string header, string msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter)
        {
            smsGonder1NV2Request inValue = new smsGonder1NV2Request();
            inValue.username = username;
            inValue.password = password;
            inValue.header = header;
            inValue.msg = msg;
            inValue.gsm = gsm;
            inValue.encoding = encoding;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.bayikodu = bayikodu;
            inValue.filter = filter;
            smsGonder1NV2Response retVal = ((smsnn)(this)).smsGonder1NV2(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        smsGonder1NV3Response smsnn.smsGonder1NV3(smsGonder1NV3Request request)
        {
            return base.Channel.smsGonder1NV3(request);
        }

        public string smsGonder1NV3(string username, string password, string header, string msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu, int filter, string appkey)
        {
            smsGonder1NV3Request inValue = new smsGonder1NV3Request();
            inValue.username = username;
            inValue.password = password;
            inValue.header = header;
            inValue.msg = msg;
            inValue.gsm = gsm;
            inValue.encoding = encoding;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.bayikodu = bayikodu;
            inValue.filter = filter;
            inValue.appkey = appkey;
            smsGonder1NV3Response retVal = ((smsnn)(this)).smsGonder1NV3(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        krediResponse smsnn.kredi(krediRequest request)
        {
            return base.Channel.kredi(request);
        }

        public string kredi(string username, string password)
        {
            krediRequest inValue = new krediRequest();
            inValue.username = username;
            inValue.password = password;
            krediResponse retVal = ((smsnn)(this)).kredi(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        paketkampanyaResponse smsnn.paketkampanya(paketkampanyaRequest request)
        {
            return base.Channel.paketkampanya(request);
        }

        public string paketkampanya(string username, string password)
        {
            paketkampanyaRequest inValue = new paketkampanyaRequest();
            inValue.username = username;
            inValue.password = password;
            paketkampanyaResponse retVal = ((smsnn)(this)).paketkampanya(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        raporResponse smsnn.rapor(raporRequest request)
        {
            return base.Channel.rapor(request);
        }

        public string rapor(string username, string password, string bulkid, int status, int version)
        {
            raporRequest inValue = new raporRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.bulkid = bulkid;
            inValue.status = status;
            inValue.version = version;
            raporResponse retVal = ((smsnn)(this)).rapor(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        rapor_v2Response smsnn.rapor_v2(rapor_v2Request request)
        {
            return base.Channel.rapor_v2(request);
        }

        public string rapor_v2(string username, string password, string bulkid, int status, int version, string[] telno, int detail)
        {
            rapor_v2Request inValue = new rapor_v2Request();
            inValue.username = username;
            inValue.password = password;
            inValue.bulkid = bulkid;
            inValue.status = status;
            inValue.version = version;
            inValue.telno = telno;
            inValue.detail = detail;
            rapor_v2Response retVal = ((smsnn)(this)).rapor_v2(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        raporV3Response smsnn.raporV3(raporV3Request request)
        {
            return base.Channel.raporV3(request);
        }

        public string raporV3(string username, string password, string bulkid, string[] telno, string header, string startdate, string stopdate, int type, int status, int detail)
        {
            raporV3Request inValue = new raporV3Request();
            inValue.username = username;
            inValue.password = password;
            inValue.bulkid = bulkid;
            inValue.telno = telno;
            inValue.header = header;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.type = type;
            inValue.status = status;
            inValue.detail = detail;
            raporV3Response retVal = ((smsnn)(this)).raporV3(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        gondericiadlariResponse smsnn.gondericiadlari(gondericiadlariRequest request)
        {
            return base.Channel.gondericiadlari(request);
        }

        public string gondericiadlari(string username, string password)
        {
            gondericiadlariRequest inValue = new gondericiadlariRequest();
            inValue.username = username;
            inValue.password = password;
            gondericiadlariResponse retVal = ((smsnn)(this)).gondericiadlari(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        gelensmsResponse smsnn.gelensms(gelensmsRequest request)
        {
            return base.Channel.gelensms(request);
        }

        public string gelensms(string username, string password)
        {
            gelensmsRequest inValue = new gelensmsRequest();
            inValue.username = username;
            inValue.password = password;
            gelensmsResponse retVal = ((smsnn)(this)).gelensms(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        gelensmsV2Response smsnn.gelensmsV2(gelensmsV2Request request)
        {
            return base.Channel.gelensmsV2(request);
        }

        public string gelensmsV2(string username, string password, string startdate, string stopdate, int type)
        {
            gelensmsV2Request inValue = new gelensmsV2Request();
            inValue.username = username;
            inValue.password = password;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.type = type;
            gelensmsV2Response retVal = ((smsnn)(this)).gelensmsV2(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sms_gonder_nnResponse smsnn.sms_gonder_nn(sms_gonder_nnRequest request)
        {
            return base.Channel.sms_gonder_nn(request);
        }

        public string sms_gonder_nn(string username, string password, string company, string header, string[] msg, string[] gsm, string encoding, string startdate, string stopdate, string bayikodu)
        {
            sms_gonder_nnRequest inValue = new sms_gonder_nnRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.company = company;
            inValue.header = header;
            inValue.msg = msg;
            inValue.gsm = gsm;
            inValue.encoding = encoding;
            inValue.startdate = startdate;
            inValue.stopdate = stopdate;
            inValue.bayikodu = bayikodu;
            sms_gonder_nnResponse retVal = ((smsnn)(this)).sms_gonder_nn(inValue);
            return retVal.@return;
        }
    }
}
