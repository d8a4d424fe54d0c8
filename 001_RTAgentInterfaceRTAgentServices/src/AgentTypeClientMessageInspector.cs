/*
 * Adds an Agent-Type HTTP header to each outgoing call made through WebServiceClient. Every
 * WebServiceClient constructor adds AgentTypeEndpointBehavior to its endpoint. That behavior's
 * ApplyClientBehavior registers the inspector on the client runtime. BeforeSendRequest then runs
 * for each request: it reads the agent mode from the registry and picks the server value or the
 * user value. A header value that is already present is kept.
 */
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using TelveDex.Constants;
using System.ServiceModel.Description;
using TelveDex.Helpers;

namespace RTAgentInterface.RTAgentServices
{
    public class AgentTypeClientMessageInspector : IClientMessageInspector
    {
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            string headerKey = "Agent-Type";
            string agentTypeValue = Constants.AGENT_TYPE_USER;
            string agentMode = null;

            // The registry is read on every request, so a mode change applies from the next call.
            // If the read fails or the mode is not AGENT_MODE_SERVER, the user value stays.
            if (RegistryHelper.ReadRegistryRT(Constants.AGENT_MODE_REGISTRY_KEY, out agentMode) && agentMode.Equals(Constants.AGENT_MODE_SERVER))
            {
                agentTypeValue = Constants.AGENT_TYPE_SERVER;

            }
            HttpRequestMessageProperty httpRequestMessage;
            object httpRequestMessageObject;
            // Reuse an HTTP property that is already attached, so the headers it carries are kept
            // rather than replaced.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessageObject))
            {
                httpRequestMessage = httpRequestMessageObject as HttpRequestMessageProperty;
                // Fill the header only when it is missing or empty, so a value set earlier wins
                // over the registry-derived one.
                if (string.IsNullOrEmpty(httpRequestMessage.Headers[headerKey]))
                {
                    httpRequestMessage.Headers[headerKey] = agentTypeValue;
                }
            }
            else
            {
                // With no HTTP property yet, create one carrying only this header and store it
                // under the standard property name.
                httpRequestMessage = new HttpRequestMessageProperty();
                httpRequestMessage.Headers.Add(headerKey, agentTypeValue);
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
            }
            // No correlation state is returned, since AfterReceiveReply does nothing with it.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
    public class AgentTypeEndpointBehavior : IEndpointBehavior
    {
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new AgentTypeClientMessageInspector());
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
    /// <summary>
    /// Each constructor calls the matching base constructor and then adds the behavior, so no
    /// construction path leaves the header out.
    /// </summary>
    public class WebServiceClient : RTAgentServices_4Client
    {
        public WebServiceClient() : base()
        {
            this.Endpoint.Behaviors.Add(new AgentTypeEndpointBehavior());
        }
        public WebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
            Endpoint.Behaviors.Add(new AgentTypeEndpointBehavior());
        }
        
        public WebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            Endpoint.Behaviors.Add(new AgentTypeEndpointBehavior());
        }
        
        public WebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            Endpoint.Behaviors.Add(new AgentTypeEndpointBehavior());
        }
        
        public WebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
            Endpoint.Behaviors.Add(new AgentTypeEndpointBehavior());
        }
    }
}
