/*
 * Attaches SoapLoggingInspector to WCF client endpoints. This can be done in code by adding
 * SoapLoggingBehavior to an endpoint, or through configuration by way of
 * SoapLoggingBehaviorExtension, which WCF uses to create the behavior. Only the client hook does
 * anything; the dispatch, binding and validation hooks are empty.
 */
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace RALSAREL.Common.Helpers.Soap
{
    public class SoapLoggingBehavior : IEndpointBehavior
    {
        public void ApplyClientBehavior
        (ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // A new inspector is created for each client runtime, and each one reads the logging
            // flag in its constructor.
            clientRuntime.ClientMessageInspectors.Add
            (new SoapLoggingInspector());
        }

        public void AddBindingParameters
        (ServiceEndpoint e, System.ServiceModel.Channels.BindingParameterCollection p) { }
        public void ApplyDispatchBehavior
        (ServiceEndpoint e, EndpointDispatcher d) { }
        public void Validate(ServiceEndpoint e) { }
    }

    public class SoapLoggingBehaviorExtension : BehaviorExtensionElement
    {
        public override System.Type BehaviorType
        {
            get
            {
                return typeof(SoapLoggingBehavior);
            }
        }

        protected override object CreateBehavior()
        {
            return new SoapLoggingBehavior();
        }
    }
}
