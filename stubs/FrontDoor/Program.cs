// Stand-in for the maker's front-door (sign-in) service, for BelmeRo on this machine.
// Usage: FrontDoor.exe <address> <folder>, e.g. FrontDoor.exe http://127.0.0.1:8731/SecureClient /tmp/frontdoor
// Serves the operations of FrontDoorService over basic HTTP at <address> (the address that BelmeRo.exe.config names)
// and keeps its data in <folder>: the agency and its users in <folder>/agency.json (copy sample-data/agency.json),
// everything the program saves under <folder>/store.
using System;
using System.IO;
using System.ServiceModel;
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
                host.AddServiceEndpoint(typeof(IFrontDoor), binding, "");
                host.Open();
                Console.WriteLine("Serving the front door at " + args[0] + " with data in " + FrontDoorService.DataFolder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
