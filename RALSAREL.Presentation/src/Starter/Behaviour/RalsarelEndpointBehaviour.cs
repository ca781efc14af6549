/*
 * WCF endpoint behavior that adds message inspectors on both sides. On a client endpoint it adds a
 * CustomClientMessageInspector to the client runtime; on a service endpoint it adds a
 * CustomMessageInspector to the dispatch runtime. RalsarelEndpointBehaviour is the configuration
 * extension element that lets configuration name the behavior. WCF reads BehaviorType and calls
 * CreateBehavior to obtain it.
 */
using RALSAREL.Utilities.ServiceTools.Behaviours;
using System;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace RALSAREL.Presentation.Starter.Behaviour
{
    public class RalsarelEndpointBehaviour : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(CustomEndpointBehavior); }
        }

        /// <summary>
        /// Each call returns a new instance, so endpoints share no behavior object.
        /// </summary>
        protected override object CreateBehavior()
        {
            return new CustomEndpointBehavior();
        }
    }
    public class CustomEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint,
            System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {

        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add((new CustomClientMessageInspector()));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new CustomMessageInspector());
        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }
    }
}
