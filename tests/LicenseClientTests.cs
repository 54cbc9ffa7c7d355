/*
 * Runs the licence client windows service in-process against HKEY_LOCAL_MACHINE values written for
 * each test, and checks startup loading, settings and user-info validation, network licence
 * requests and the heartbeat. xUnit builds a new instance for every test, so the constructor seeds
 * the registry before each one and Dispose stops a started service and deletes the whole tree
 * afterwards. Each test calls Start first, since Client is read from the host that Start opens.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Microsoft.Win32;
using ObleTia.WelnoRex7.LicenseClientManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The licence client service started through OnStart, with registry values the test writes and
    /// removes again; its operations are called on the service object its host opened.
    /// </summary>
    public class LicenseClientTests : IDisposable
    {
        const string Root = @"Software\ObleTia\ObleTia CAD Professional\7.0\";
        const string ServerKey = Root + @"LicenseServer\";
        const string UserKey = Root + @"UserInfo\";

        /// <summary>
        /// Exposes the base class's protected host, timer and lifecycle methods; Tick calls the
        /// timer handler directly with null event args, so the heartbeat runs without waiting for
        /// the timer.
        /// </summary>
        class Service : LicenseClientWindowsService
        {
            public LicenseClientService Client => (LicenseClientService)serviceHost.SingletonInstance;
            public ServiceHost Host => serviceHost;
            public System.Timers.Timer Timer => timer;
            public void Start() => OnStart(new string[0]);
            public void Stop() => OnStop();
            public void Tick() => TimerElapsed(this, null);
        }

        readonly Service service = new Service();

        public LicenseClientTests()
        {
            Write(ServerKey, "ServerName", "localhost");
            Write(ServerKey, "Port", "14061");
            Write(UserKey, "UserName", "Ann");
            Write(UserKey, "CompanyName", "Bridges Ltd");
            // Stored as a DWord; 1 reads back as IsNetworkLicense false, and setting a network
            // licence later writes 2.
            Registry.LocalMachine.CreateSubKey(UserKey).SetValue("LicenseType", 1, RegistryValueKind.DWord);
        }

        public void Dispose()
        {
            // Covers tests that end with the service still running; the false argument lets the
            // delete pass quietly when the tree is already gone.
            if (service.Host != null) service.Stop();
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\ObleTia", false);
        }

        static void Write(string key, string name, string value) => Registry.LocalMachine.CreateSubKey(key).SetValue(name, value, RegistryValueKind.String);

        static object Read(string key, string name) => Registry.LocalMachine.OpenSubKey(key).GetValue(name);

        [Fact]
        public void StartLoadsTheRegistryAndOpensBothEndpointsAndStopReleases()
        {
            service.Start();
            Assert.Equal("localhost", service.ServerName);
            Assert.Equal("14061", service.PortNumber);
            Assert.Equal("Ann", service.UserInfo.UserName);
            Assert.Equal("Bridges Ltd", service.UserInfo.CompanyName);
            Assert.False(service.UserInfo.IsNetworkLicense);
            Assert.Equal(CommunicationState.Opened, service.Host.State);
            // The contract names are sorted so the check does not depend on endpoint order.
            Assert.Equal(new[] { "ILicenseClient", "ILicenseClientSettings" }, service.Host.Description.Endpoints.Select(e => e.Contract.Name).OrderBy(n => n));
            Assert.True(service.Timer.Enabled);

            // The host is kept before Stop so its state can still be checked afterwards.
            var host = service.Host;
            service.Stop();
            Assert.Null(service.LicenseInfo);
            Assert.Equal(LicenseStatus.Release, service.LicenseStatus);
            Assert.Equal(CommunicationState.Closed, host.State);
        }

        [Fact]
        public void SettingsRefuseBadPortsAndAreReadBackAtTheNextStart()
        {
            service.Start();
            var client = service.Client;
            Assert.False(client.SetSettings(null));
            // 65536 is one past the highest TCP port and abc is not a number; after all three
            // refusals the stored port is unchanged.
            Assert.False(client.SetSettings(new LicenseServerInfo { ServerName = "localhost", PortNumber = "abc" }));
            Assert.False(client.SetSettings(new LicenseServerInfo { ServerName = "localhost", PortNumber = "65536" }));
            Assert.Equal("14061", client.GetSettings().PortNumber);

            Assert.True(client.SetSettings(new LicenseServerInfo { ServerName = "localhost", PortNumber = "14070" }));
            Assert.Equal("14070", Read(ServerKey, "Port"));
            service.Stop();

            // A fresh service reads the port written by the accepted call, showing the setting
            // persists through the registry.
            var next = new Service();
            next.Start();
            Assert.Equal("14070", next.Client.GetSettings().PortNumber);
            Assert.Equal("localhost", next.Client.GetSettings().ServerName);
            next.Stop();
        }

        [Fact]
        public void UserInfoRefusesAStandAloneLicenceAndSavesTheRest()
        {
            service.Start();
            var client = service.Client;
            // A non-network licence with a serial and password is refused with InvalidLicense, and
            // the refusal leaves the stored user name as it was.
            var fault = Assert.Throws<FaultException<LicenseClientFault>>(() => client.SetUserInfo("Bob", "Roads", false, "401234", "secret"));
            Assert.Equal(LicenseStatus.InvalidLicense, fault.Detail.Status);
            Assert.Equal("Ann", client.GetUserInfo().UserName);

            client.SetUserInfo("Bob", "Roads", false, "", "");
            Assert.Null(client.GetLicenseInfo());
            Assert.Equal(LicenseStatus.Release, client.GetLicenseStatus());
            Assert.Equal("Bob", Read(UserKey, "UserName"));
            Assert.Equal(1, Read(UserKey, "LicenseType"));

            // Passing true writes LicenseType 2, and null serial and password are accepted.
            client.SetUserInfo("Bob", "Roads", true, null, null);
            Assert.Equal(2, Read(UserKey, "LicenseType"));
            Assert.True(client.GetUserInfo().IsNetworkLicense);
        }

        [Fact]
        public void NetworkLicenceIsRefusedByTheServerOrFailsWithoutOne()
        {
            service.Start();
            var client = service.Client;
            int running = Process.GetCurrentProcess().Id;
            // With no server listening yet, a request for a process that has already exited yields
            // null rather than a fault.
            Assert.Null(client.GetNetworkLicense("7.0", "127.0.0.1", "pc", "ann", ExitedProcess().Id, false));

            // The refusing server listens on the seeded port, and the finally block closes it even
            // when the assertion fails.
            var server = LicenseServer.RefusingLicenseServer.Open(14061);
            try
            {
                var refused = Assert.Throws<FaultException<LicenseClientFault>>(() => client.GetNetworkLicense("7.0", "127.0.0.1", "pc", "ann", running, false));
                Assert.Equal(LicenseStatus.LicenseFull, refused.Detail.Status);
            }
            finally
            {
                server.Close();
            }

            // Mono's ClientBase.Close rethrows a refused connection, so "no server" is tested as none configured.
            Assert.True(client.SetSettings(new LicenseServerInfo { ServerName = "", PortNumber = "14062" }));
            // An empty server name makes the request fail with ServerConnectionError.
            var unreachable = Assert.Throws<FaultException<LicenseClientFault>>(() => client.GetNetworkLicense("7.0", "127.0.0.1", "pc", "ann", running, true));
            Assert.Equal(LicenseStatus.ServerConnectionError, unreachable.Detail.Status);

            // None of the failed requests leaves a licence held, and releasing with nothing held
            // keeps the status at Release.
            Assert.Null(client.GetLicenseInfo());
            Assert.Equal(LicenseStatus.Release, client.GetLicenseStatus());
            client.ReleaseLicense();
            Assert.Equal(LicenseStatus.Release, client.GetLicenseStatus());
        }

        [Fact]
        public void HeartbeatDropsExitedProcesses()
        {
            service.Start();
            var current = Process.GetCurrentProcess();
            // The exited process is listed first, so the check shows Tick removes it and keeps the
            // running one.
            service.processes.Add(ExitedProcess());
            service.processes.Add(current);
            service.Tick();
            Assert.Equal(new[] { current }, service.processes);
            Assert.Null(service.LicenseInfo);
        }

        /// <summary>
        /// Starts the Unix true command, which exits at once, and waits for it, giving a Process
        /// that has already exited.
        /// </summary>
        static Process ExitedProcess()
        {
            var process = Process.Start(new ProcessStartInfo("true") { UseShellExecute = false });
            process.WaitForExit();
            return process;
        }
    }
}
