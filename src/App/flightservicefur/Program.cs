/*
 * Hosts Service over basic HTTP at the address given as the first argument, with a new instance
 * per call, until a line is read from the console.
 */
using System;
using System.ServiceModel;

namespace flightservicefur
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost host = new ServiceHost(typeof(Service), new Uri(args[0]));
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
            host.AddServiceEndpoint(typeof(IService), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("FlightService listening on " + args[0]);
            Console.ReadLine();
            host.Close();
        }
    }
}
