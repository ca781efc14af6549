// The client side of the RXWS drug information web service (SOAP). The service address is the
// "RXWSServiceLinki" appSetting; only the operations the callers use are declared.
namespace RALSAREL.Entegration.RXWSEntegration
{
    using RALSAREL.Entegration.RXWSEntegration.RXWS;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.ServiceModel;

    /// <summary>
    /// The SOAP contract under the urn:RXWS namespace. WCF takes each operation's name and SOAP
    /// action from the method name, and with the XML serializer the parameter names become the
    /// element names. Renaming a method or a parameter therefore changes the message on the wire.
    /// Only the operations declared here can be called.
    /// </summary>
    [ServiceContract(Namespace = "urn:RXWS", Name = "RXWSPortType")]
    [XmlSerializerFormat]
    public interface RXWSPortType
    {
        [OperationContract] echo_Response echo(string girdi);
        /// <summary>
        /// laboratuvar_bul, sozluk_bul and etkinmadde_bul share kodmadde_bul_Response, so one
        /// reader handles all three results.
        /// </summary>
        [OperationContract] kodmadde_bul_Response laboratuvar_bul(string desen);
        [OperationContract] kodmadde_bul_Response sozluk_bul(string desen);
        [OperationContract] kodtanimid_Response sut_menu(int yil);
        [OperationContract] sut_sorgulaResponse sut_sorgula(sut_sorgula_Request istek);
        /// <summary>
        /// The only operation that returns a bare string rather than a response object.
        /// GetMustahzarImage passes it on unchanged.
        /// </summary>
        [OperationContract] string mustahzar_resim(int ambalaj);
        [OperationContract] kodmadde_bul_Response etkinmadde_bul(string aranan);
        [OperationContract] ikodmaddedurum_Response etkinmadde_endkendyan(string em_kod, int endkendyan_kod);
        [OperationContract] esanlamlar_Response etkinmadde_esanlamlari(string em_kod);
        [OperationContract] str2_Response etkinmadde_gruplar(string em_kod, int grup_kod);
        [OperationContract] em_temelbilgiler_Response etkinmadde_temelbilgiler(string em_kod);
        [OperationContract] str_arrstr_Response etkinmadde_uyarilar(string em_kod);
        [OperationContract] mustahzar_Response etkinmadde_mustahzarlar_barkod(string em_kod);
        [OperationContract] mustahzar_esdeger_hepsi_Response mustahzar_esdeger_hepsi(int ambalaj);
        [OperationContract] mustahzar_Response mustahzar_esdeger(int ambalaj, int tur);
        [OperationContract] mustahzar_emyrd_Response mustahzar_etkinmaddeler(int ambalaj);
        [OperationContract] mustahzar_fiyat_Response mustahzar_fiyatlar(int ambalaj);
        [OperationContract] kodtanimid_Response mustahzar_icd10(int ambalaj);
        [OperationContract] string_Response mustahzar_icerik(int ambalaj);
        [OperationContract] string_Response mustahzar_proskubkt(int ambalaj, int proskubkt, int index);
        [OperationContract] proskubkt_baslik_Response mustahzar_proskubkt_baslik(int ambalaj, int proskubkt);
        [OperationContract] mustahzar_sut_Response mustahzar_sut(int ambalaj);
        [OperationContract] string_Response mustahzar_sut_tek(int ambalaj, int tur);
        [OperationContract] mustahzar_bilgiler_Response mustahzar_temelbilgiler(int ambalaj);
        [OperationContract] onemgrup_arrstr_Response mustahzar_uyarilar(int ambalaj);
        /// <summary>
        /// eczindirim is a double and is written as XML text by XmlSerializer.
        /// </summary>
        [OperationContract] esdegergrup_analiz_Response esdegergrup_analiz(string esdegergrup, double eczindirim);
        /// <summary>
        /// This operation and recete_etkilesmeler_rapor take identical arguments: the package ids
        /// and then ten flags in this order. They differ only in the response type, and callers
        /// must pass the flags positionally in exactly this order.
        /// </summary>
        [OperationContract] mustahzar_etkilesme_rapor_Response recete_etkilesmeler(int[] ambalajlar, bool alkol, bool greyfurt, bool kafein, bool tutun, bool digerbesinler, bool bobrek, bool diyaliz, bool emzirme, bool gebelik, bool karaciger);
        [OperationContract] recete_etkilesmeler_Response recete_etkilesmeler_rapor(int[] ambalajlar, bool alkol, bool greyfurt, bool kafein, bool tutun, bool digerbesinler, bool bobrek, bool diyaliz, bool emzirme, bool gebelik, bool karaciger);
        /// <summary>
        /// The array-taking operations get their arrays through RXWSClient.ToArray, so none of them
        /// is sent a null array.
        /// </summary>
        [OperationContract] str_arr_str2_Response recete_gecimsizlik(int[] ambalajlar);
        [OperationContract] mustahzar_recete_ozeldurumlar_Response recete_ozeldurumlar(int[] ambalajlar);
        [OperationContract] sutanaliz_Response recete_sutanaliz(int[] ambalajlar);
    }

    /// <summary>
    /// Opens one channel per call to the address in the settings and closes it afterwards; a
    /// failed call aborts the channel and the exception reaches the caller.
    /// </summary>
    public static class RXWSClient
    {
        /// <summary>
        /// Built on the first call and reused by later calls until a failed call sets it back to
        /// null. The address and binding are fixed when it is built, so a changed setting takes
        /// effect only after such a reset.
        /// </summary>
        private static ChannelFactory<RXWSPortType> factory;

        /// <summary>
        /// Read from configuration on each access, but used only while the factory is being built.
        /// </summary>
        public static string ServiceAddress
        {
            get { return ConfigurationManager.AppSettings["RXWSServiceLinki"]; }
        }

        /// <summary>
        /// Runs one operation on a fresh channel: build the factory if needed, create a channel,
        /// run the operation, close the channel, then return the result. For example, GetSutMenu
        /// passes c =&gt; c.sut_menu(yil), and Call returns the kodtanimid_Response it gets.
        /// </summary>
        public static T Call<T>(Func<RXWSPortType, T> operation)
        {
            if (factory == null)
            {
                // The default 65,536-byte limit would reject large replies such as product
                // pictures; int.MaxValue lifts it.
                var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
                // An https address switches the binding to Transport security, and any other
                // address keeps the default of no security. A missing setting makes StartsWith
                // throw before factory is assigned, so the next call tries the build again.
                if (ServiceAddress.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    binding.Security.Mode = BasicHttpSecurityMode.Transport;
                factory = new ChannelFactory<RXWSPortType>(binding, new EndpointAddress(ServiceAddress));
                // Mono reads [XmlSerializerFormat] on the operations only: give each the XmlSerializer the contract asks for.
                foreach (var description in factory.Endpoint.Contract.Operations)
                {
                    // Skips operations that already have the XML serializer, so none gets it
                    // twice. The data contract behavior is removed first, so only one serializer
                    // formats each message.
                    if (description.Behaviors.Find<System.ServiceModel.Description.XmlSerializerOperationBehavior>() == null)
                    {
                        description.Behaviors.Remove<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                        description.Behaviors.Add(new System.ServiceModel.Description.XmlSerializerOperationBehavior(description));
                    }
                }
            }

            // One channel per call; no channel is kept between calls.
            var channel = factory.CreateChannel();
            var client = (ICommunicationObject)channel;
            try
            {
                var result = operation(channel);
                // Close sits inside the try. If it throws, the catch aborts the channel and resets
                // the factory just as for a failed operation, and the result is not returned.
                client.Close();
                return result;
            }
            catch
            {
                // Abort tears the channel down at once without the close handshake, which a
                // faulted channel cannot complete.
                client.Abort();
                // Under Mono an aborted channel closes its factory: the next call opens a new one.
                factory = null;
                // throw; rethrows the original exception with its stack for the caller.
                throw;
            }
        }

        /// <summary>
        /// null gives an empty int[0] and a list [3, 5] gives {3, 5}, so the contract is always
        /// handed an array.
        /// </summary>
        internal static int[] ToArray(List<int> list)
        {
            return list == null ? new int[0] : list.ToArray();
        }
    }
}

namespace RALSAREL.Entegration.RXWSEntegration.Common
{
    using RALSAREL.Entegration.RXWSEntegration.RXWS;

    /// <summary>
    /// Each wrapper below forwards its arguments unchanged to one operation through
    /// RXWSClient.Call. Each therefore gets a channel of its own, resets the factory when it fails
    /// and passes the exception on.
    /// </summary>
    public static class CallRxEcho
    {
        public static echo_Response ExecuteTransaction(string input) { return RXWSClient.Call(c => c.echo(input)); }
    }

    public static class GetLaboratuvarBul
    {
        public static kodmadde_bul_Response ExecuteTransaction(string desen) { return RXWSClient.Call(c => c.laboratuvar_bul(desen)); }
    }

    public static class GetSozlukBul
    {
        public static kodmadde_bul_Response ExecuteTransaction(string desen) { return RXWSClient.Call(c => c.sozluk_bul(desen)); }
    }

    public static class GetSutMenu
    {
        public static kodtanimid_Response ExecuteTransaction(int yil) { return RXWSClient.Call(c => c.sut_menu(yil)); }
    }

    public static class GetSutSorgula
    {
        public static sut_sorgulaResponse ExecuteTransaction(sut_sorgula_Request request) { return RXWSClient.Call(c => c.sut_sorgula(request)); }
    }

    /// <summary>Returns the product picture as the service sends it (base64 text).</summary>
    public static class GetMustahzarImage
    {
        public static string ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_resim(urunId)); }
    }
}

namespace RALSAREL.Entegration.RXWSEntegration.EtkinMadde
{
    using RALSAREL.Entegration.RXWSEntegration.RXWS;

    /// <summary>
    /// Sends aranan unchanged as the search text of etkinmadde_bul.
    /// </summary>
    public static class GetEkinMaddeBul
    {
        public static kodmadde_bul_Response ExecuteTransaction(string aranan) { return RXWSClient.Call(c => c.etkinmadde_bul(aranan)); }
    }

    public static class GetEtkinMaddeEndKendYan
    {
        public static ikodmaddedurum_Response ExecuteTransaction(string emKod, int endKendYanKod) { return RXWSClient.Call(c => c.etkinmadde_endkendyan(emKod, endKendYanKod)); }
    }

    public static class GetEtkinMaddeEsAnlamlari
    {
        public static esanlamlar_Response ExecuteTransaction(string emKod) { return RXWSClient.Call(c => c.etkinmadde_esanlamlari(emKod)); }
    }

    public static class GetEtkinMaddeGruplar
    {
        public static str2_Response ExecuteTransaction(string emKod, int grupKod) { return RXWSClient.Call(c => c.etkinmadde_gruplar(emKod, grupKod)); }
    }

    public static class GetEtkinMaddeTemelBilgiler
    {
        public static em_temelbilgiler_Response ExecuteTransaction(string emKod) { return RXWSClient.Call(c => c.etkinmadde_temelbilgiler(emKod)); }
    }

    public static class GetEtkinMaddeUyarilar
    {
        public static str_arrstr_Response ExecuteTransaction(string emKod) { return RXWSClient.Call(c => c.etkinmadde_uyarilar(emKod)); }
    }

    public static class GetEtkinMaddeMustahzarlarBarkod
    {
        public static mustahzar_Response ExecuteTransaction(string emKod) { return RXWSClient.Call(c => c.etkinmadde_mustahzarlar_barkod(emKod)); }
    }
}

namespace RALSAREL.Entegration.RXWSEntegration.Mustahzar
{
    using RALSAREL.Entegration.RXWSEntegration.RXWS;

    public static class GetMustahzarEsdegerHepsi
    {
        public static mustahzar_esdeger_hepsi_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_esdeger_hepsi(urunId)); }
    }

    public static class GetRxEsdegerMustahzar
    {
        /// <summary>
        /// tur goes unchanged as the second argument of mustahzar_esdeger; the same product id with
        /// another tur is a separate service call.
        /// </summary>
        public static mustahzar_Response ExecuteTransaction(int urunId, int tur) { return RXWSClient.Call(c => c.mustahzar_esdeger(urunId, tur)); }
    }

    public static class GetMustahzarEtkinMaddeler
    {
        public static mustahzar_emyrd_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_etkinmaddeler(urunId)); }
    }

    public static class GetMustahzarFiyatlar
    {
        public static mustahzar_fiyat_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_fiyatlar(urunId)); }
    }

    public static class GetMustahzarIcd10
    {
        public static kodtanimid_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_icd10(urunId)); }
    }

    public static class GetMustahzarIcerik
    {
        public static string_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_icerik(urunId)); }
    }

    public static class GetMustahzarProspektusKubKt
    {
        /// <summary>
        /// proskubkt and index are passed on as given; no range check is made here.
        /// </summary>
        public static string_Response ExecuteTransaction(int urunId, int proskubkt, int index) { return RXWSClient.Call(c => c.mustahzar_proskubkt(urunId, proskubkt, index)); }
    }

    public static class GetMustahzarProspektusKubKtBaslik
    {
        public static proskubkt_baslik_Response ExecuteTransaction(int urunId, int proskubkt) { return RXWSClient.Call(c => c.mustahzar_proskubkt_baslik(urunId, proskubkt)); }
    }

    public static class GetMustahzarSut
    {
        public static mustahzar_sut_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_sut(urunId)); }
    }

    public static class GetMustahzarSutTek
    {
        public static string_Response ExecuteTransaction(int urunId, int tur) { return RXWSClient.Call(c => c.mustahzar_sut_tek(urunId, tur)); }
    }

    public static class GetMustahzarTemelBilgiler
    {
        public static mustahzar_bilgiler_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_temelbilgiler(urunId)); }
    }

    public static class GetMustahzarUyarilar
    {
        public static onemgrup_arrstr_Response ExecuteTransaction(int urunId) { return RXWSClient.Call(c => c.mustahzar_uyarilar(urunId)); }
    }
}

namespace RALSAREL.Entegration.RXWSEntegration.RXWS
{
    /// <summary>
    /// Declared in the RXWS namespace next to the response types, unlike the other wrappers.
    /// eczaciIndirim is sent as the double eczindirim.
    /// </summary>
    public static class GetEsdegerGrupAnaliz
    {
        public static esdegergrup_analiz_Response ExecuteTransaction(string esdegerGrup, double eczaciIndirim) { return RXWSClient.Call(c => c.esdegergrup_analiz(esdegerGrup, eczaciIndirim)); }
    }
}

namespace RALSAREL.Entegration.RXWSEntegration.Recete
{
    using RALSAREL.Entegration.RXWSEntegration.RXWS;
    using System.Collections.Generic;

    public static class GetReceteEtkilesmeler
    {
        /// <summary>
        /// A null urunList is sent as an empty array through ToArray. The ten flags follow in the
        /// contract's order.
        /// </summary>
        public static mustahzar_etkilesme_rapor_Response ExecuteTransaction(List<int> urunList, bool alkol, bool greyfurt, bool kafein, bool tutun, bool digerbesinler, bool bobrek, bool diyaliz, bool emzirme, bool gebelik, bool karaciger)
        {
            return RXWSClient.Call(c => c.recete_etkilesmeler(RXWSClient.ToArray(urunList), alkol, greyfurt, kafein, tutun, digerbesinler, bobrek, diyaliz, emzirme, gebelik, karaciger));
        }
    }

    public static class GetReceteEtkilesmelerRapor
    {
        /// <summary>
        /// Same arguments and list handling as GetReceteEtkilesmeler, but this call reads the
        /// answer as the report response type.
        /// </summary>
        public static recete_etkilesmeler_Response ExecuteTransaction(List<int> urunList, bool alkol, bool greyfurt, bool kafein, bool tutun, bool digerbesinler, bool bobrek, bool diyaliz, bool emzirme, bool gebelik, bool karaciger)
        {
            return RXWSClient.Call(c => c.recete_etkilesmeler_rapor(RXWSClient.ToArray(urunList), alkol, greyfurt, kafein, tutun, digerbesinler, bobrek, diyaliz, emzirme, gebelik, karaciger));
        }
    }

    /// <summary>
    /// The list handling matches the interaction calls: null becomes an empty array, and the ids
    /// keep their order.
    /// </summary>
    public static class GetReceteGecimsizlik
    {
        public static str_arr_str2_Response ExecuteTransaction(List<int> urunList) { return RXWSClient.Call(c => c.recete_gecimsizlik(RXWSClient.ToArray(urunList))); }
    }

    public static class GetReceteOzelDurumlar
    {
        public static mustahzar_recete_ozeldurumlar_Response ExecuteTransaction(List<int> urunList) { return RXWSClient.Call(c => c.recete_ozeldurumlar(RXWSClient.ToArray(urunList))); }
    }

    public static class GetReceteSutAnaliz
    {
        public static sutanaliz_Response ExecuteTransaction(List<int> urunList) { return RXWSClient.Call(c => c.recete_sutanaliz(RXWSClient.ToArray(urunList))); }
    }
}
