using System.Configuration;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace CyviRix.EllaNia
{
    /// <summary>
    /// Endpoint behavior whose only job is to register the client inspector. The binding, dispatch
    /// and validation hooks are left empty, so it has no effect on the service side.
    /// </summary>
    public class QRFrontDoorMessageInspectorBehavior : IEndpointBehavior
    {
        #region IEndpointBehavior Members
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new QRFrontDoorClientMessageInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
        #endregion IEndpointBehavior Members
    }

    public class QRFrontDoorClientMessageInspector : IClientMessageInspector
    {
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            SynchronizationContext.SetSynchronizationContext((SynchronizationContext)correlationState);
        }

        /// <summary>
        /// Runs before every outgoing call. An HTTP property already on the message is reused so
        /// that headers set elsewhere survive. Otherwise a new one is attached, because WCF sends
        /// HTTP headers only from that property.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty messageProperties;

            if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
                messageProperties = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];
            else
            {
                messageProperties = new HttpRequestMessageProperty();

                request.Properties.Add(HttpRequestMessageProperty.Name, messageProperties);
            }

            // GetCustomAttribute returns null when the assembly has no GuidAttribute, and reading
            // Value then throws, which fails the request.
            messageProperties.Headers["Assembly_Id"] = Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value;
            messageProperties.Headers["Authorization"] = ConfigurationManager.AppSettings["FrontDoorApiKey"];

            // Under Mono the HTTP client now and then hands the reply to the calling thread's synchronization
            // context, and a window's thread, waiting in this very call, never takes it: the call waits out its
            // timeout. So the call runs with no context. AfterReceiveReply puts it back; after a fault or a timeout
            // the next control made on the thread installs a new one, as WinForms does.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            return context;
        }
    }
}
