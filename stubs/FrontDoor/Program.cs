// Stand-in for the maker's front-door (sign-in) service, for BelmeRo on this machine.
// Usage: FrontDoor.exe <address> <folder>, e.g. FrontDoor.exe http://127.0.0.1:8731/SecureClient /tmp/frontdoor
// Serves the operations of FrontDoorService over basic HTTP at <address> (the address that BelmeRo.exe.config names)
// and keeps its data in <folder>: the agency and its users in <folder>/agency.json (copy sample-data/agency.json),
// everything the program saves under <folder>/store.
using System;
using System.IO;
using System.Net;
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

    // Every reply says "Connection: close", so the client never sends a call on a connection that the server has let go
    // idle and closed (Mono's HttpListener drops a kept-alive connection after 15 s; the client would reuse it and wait).
    internal class CloseEachConnection : IEndpointBehavior, IDispatchMessageInspector
    {
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher dispatcher)
        {
            dispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            HttpResponseMessageProperty http = new HttpResponseMessageProperty { StatusCode = reply.IsFault ? HttpStatusCode.InternalServerError : HttpStatusCode.OK };
            http.Headers["Connection"] = "close";
            reply.Properties[HttpResponseMessageProperty.Name] = http;
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext context) { return null; }
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection parameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime runtime) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
