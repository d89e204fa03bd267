// Stand-in for the maker's front-door (sign-in) service, for BelmeRo on this machine.
// Usage: FrontDoor.exe <address> <folder>, e.g. FrontDoor.exe http://127.0.0.1:8731/SecureClient /tmp/frontdoor
// Serves the operations of FrontDoorService over basic HTTP at <address> (the address that BelmeRo.exe.config names)
// and keeps its data in <folder>: the agency and its users in <folder>/agency.json (copy sample-data/agency.json),
// everything the program saves under <folder>/store.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace FrontDoor
{
    internal class Program
    {
        static void Main(string[] args)
        {
            FrontDoorService.DataFolder = Path.GetFullPath(args[1]);
            if (!File.Exists(Path.Combine(FrontDoorService.DataFolder, "agency.json")))
                throw new FileNotFoundException("No agency.json in " + FrontDoorService.DataFolder);

            BasicHttpBinding binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 128;

            using (ServiceHost host = new ServiceHost(typeof(FrontDoorService), new Uri(args[0])))
            {
                host.AddServiceEndpoint(typeof(IFrontDoor), binding, "").EndpointBehaviors.Add(new CloseEachConnection());
                host.Open();
                Console.WriteLine("Serving the front door at " + args[0] + " with data in " + FrontDoorService.DataFolder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    // Every reply closes its connection. Mono's HttpListener keeps a connection open after a reply and drops it when it has
    // been idle 15 s, and the client, which keeps it longer, may then send its next call on it and wait out its timeout.
    // WCF under Mono does not hand out the listener's response, so it is reached through the request context's own
    // (internal) members: RequestContext.Context.Source is the HttpListenerContext of the call.
    internal class CloseEachConnection : IEndpointBehavior, IDispatchMessageInspector
    {
        private const BindingFlags Member = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher dispatcher)
        {
            dispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            RequestContext request = OperationContext.Current.RequestContext;
            object info = request.GetType().GetProperty("Context", Member).GetValue(request);
            ((HttpListenerContext)info.GetType().GetProperty("Source", Member).GetValue(info)).Response.KeepAlive = false;
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext context) { return null; }
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection parameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime runtime) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
