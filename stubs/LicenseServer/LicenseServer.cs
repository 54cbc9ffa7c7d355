// Stand-in for the licence server the licence client (002) asks over net.tcp. It serves the
// ILicenseServer contract of 002's Reference files on localhost and always refuses: no licence is
// ever granted.
using System;
using System.ServiceModel;
using obletia.welnorex.licenseservermanager;

namespace LicenseServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class RefusingLicenseServer : ILicenseServer
    {
        public LicenseInfo AcquireLicense(string ipaddress, string computerName, string domainUserName, string userName, string companyName)
        {
            throw new FaultException<LicenseServerFault>(new LicenseServerFault { Status = LicenseStatus.LicenseFull }, new FaultReason("No licence is free."));
        }

        public LicenseInfo AcquireLicense2(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName)
        {
            return AcquireLicense(ipaddress, computerName, domainUserName, userName, companyName);
        }

        public bool ReleaseLicense(string guid)
        {
            return false;
        }

        public LicenseStatus NotifyClient(string guid)
        {
            return LicenseStatus.NotFound;
        }

        /// <summary>
        /// Opens the server on localhost at the port the client's address format names.
        /// </summary>
        public static ServiceHost Open(int port)
        {
            var host = new ServiceHost(new RefusingLicenseServer());
            host.AddServiceEndpoint(typeof(ILicenseServer), new NetTcpBinding(SecurityMode.None), $"net.tcp://localhost:{port}/WelnoRex/LicenseServer");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14050;
            Open(port);
            Console.WriteLine("Licence server stand-in on port {0}; it refuses every licence. Ctrl+C stops it.", port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
